/*
 * Drives firmware updates and version queries on the device. UpdateFirmware sends a start command,
 * then streams the data in numbered packets of up to 512 bytes, each carrying a CRC16 of its
 * chunk, then sends a write command, raising FWUProgress along the way. An ApplicationException,
 * including FWUException, triggers an end command before it is rethrown, and the stream is closed
 * in every case.
 */
using System;
using System.IO;
using System.Text;

using Communication;
using log4net;

namespace FMConfiguration {
	public enum FWUStatus { FWUConnecting, FWUSending, FWUWriting }

	public class FWUProgressArgs : EventArgs {
		public double Progress { get; private set; }
		public FWUStatus Status { get; private set; }

		public FWUProgressArgs(double progress, FWUStatus status) {
			Progress = progress;
			Status = status;
		}
	}

	public class FWUException : ApplicationException {}

	public class FMDevice {
		public ICommunication communication {get;set;}
		public event EventHandler<FWUProgressArgs> FWUProgress;
		/// <summary>
		/// Shared buffer sized for 512 data bytes plus 16 framing bytes; its first eight bytes hold
		/// the packet prefix written in UpdateFirmware.
		/// </summary>
		private byte[] packetBuffer = new byte[512+16];
        private int packetNo;


		public void UpdateFirmware(Stream st) {
			try {
				// Example: a 2048-byte stream gives total 5, so after four packets the reported
				// progress is 80; 100 is reported only at the writing stage.
				double total = st.Length/512d + 1;
				reportFUStatus(0, FWUStatus.FWUConnecting);

				communication.executeCommand("|FU_STRT*\r\n", new ParserFWSend(), 45000);

				Encoding.ASCII.GetBytes("|FU_PCK*").CopyTo(packetBuffer, 0);
				packetNo = 0;

				reportFUStatus(0, FWUStatus.FWUSending);
                byte[] request;
                while((request = makeNewPacket(st)) != null) {
					byte[] rsp;
                    rsp = communication.executeCommand(request, new ParserFWSend(), 5000);
                    // ParserFWSend accepts only replies starting with the seven characters
                    // "*FU_OK|", so bytes 7 (low) and 8 (high) carry the echoed packet number.
                    if ((rsp[8] << 8 | rsp[7]) != packetNo) {
                        throw new FWUException();
                    }
					reportFUStatus(packetNo * 100 / total, FWUStatus.FWUSending);
				}

				reportFUStatus(100, FWUStatus.FWUWriting);
				communication.executeCommand("|FU_WRITE*\r\n", new ParserFWSend(), 20000);

				try {
					communication.close();
				} catch {}
			}
			catch(ApplicationException ex) {
				communication.executeCommand("|FU_END*\r\n", new ParserTextLine(), 500);
				throw ex;
			}
			finally {
				st.Close();
			}
		}

		public FMVersion GetVersion() {
			var versionsParser = new ParserVersions();
			communication.executeCommand("?version\r\n", versionsParser, 5000);
			return versionsParser.Result;
		}

        public String GetIMEI()
        {
            var lineParser = new ParserTextLine();
            var responseBytes = communication.executeCommand("?imei\r\n", lineParser, 5000);
            var result = Encoding.ASCII.GetString(responseBytes).Split(new char[] { ':' });
            if (result[0].ToUpper() != "IMEI") return null;
            return result[1].Trim();
        }

        private byte[] makeNewPacket(Stream s)
        {
            // packetNo is incremented before reading, so at end of stream it is one past the last
            // packet sent. Only a zero-byte read ends the upload; a short read mid-stream sends a
            // short packet.
            packetNo++;
            int cnt = s.Read(packetBuffer, 12, 512);
            if (cnt == 0)
                return null;

            // Example: cnt 100 gives a length field of 106, the CRC at offsets 112-113, CR LF at
            // 114-115 and a 116-byte packet. A full 512-byte chunk sends the shared buffer itself.
            int len = cnt + 6;
            packetBuffer[8] = (byte)(len & 0xFF);
            packetBuffer[9] = (byte)((len >> 8) & 0xFF);
            packetBuffer[10] = (byte)(packetNo & 0xFF);
            packetBuffer[11] = (byte)((packetNo >> 8) & 0xFF);

            int dataLength = cnt + 12;
            byte[] res;
            if (cnt == 512)
                res = packetBuffer;
            else
            {
                res = new byte[cnt + 16];
                Array.Copy(packetBuffer, 0, res, 0, dataLength);
            }

            int cks = crc16(packetBuffer, 12, cnt);
            res[dataLength] = (byte)(cks & 0xFF);
            res[dataLength + 1] = (byte)((cks >> 8) & 0xFF);
            res[dataLength + 2] = 0x0D;
            res[dataLength + 3] = 0x0A;

            return res;
        }



        /// <summary>
        /// Bitwise LSB-first CRC over ucLen bytes starting at offset, using the reversed polynomial
        /// 0x8408, an initial value of 0 and no final XOR; the result fits in 16 bits.
        /// </summary>
        private int crc16(byte[] pucData, int offset, int ucLen) {
			int i, j, k;
			int wPolyNum = 0x8408;
			int wCRC = 0;

			for(i = offset; i < offset+ucLen; i++) {
				wCRC ^= pucData[i];
				for(j = 0; j < 8; j++) {
					k = wCRC&1;
					wCRC >>= 1;
					if(k != 0)
						wCRC ^= wPolyNum;
				}
			}
			return wCRC;
		}

		private void reportFUStatus(double progress, FWUStatus status) {
			if(FWUProgress != null)
				FWUProgress(this, new FWUProgressArgs(progress, status));
		}
	}
}
