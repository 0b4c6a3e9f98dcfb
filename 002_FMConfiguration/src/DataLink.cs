/*
 * Runs a configuration session with the device over an ICommunication. open sends a start command
 * and, when the reply asks for one, a password from GetPassword. ReadConfig then fetches numbered
 * packets until an empty one arrives, and WriteConfig sends numbered packets followed by a write
 * command. Both call close in a finally block, so the end command goes out even when open or a
 * transfer throws. Status replies are the 13 bytes checked by ParserCfgSts, with bytes 9 and 10
 * holding the two values tested here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Common;

using Communication;
using log4net;

namespace FMConfiguration
{
    public class DataLink : IDataLink
    {
        public int MaxPayloadSize { get; } = 509;

        public ICommunication communication {get;set;}
        public event EventHandler<ProgressArgs> ProgressFeedback;

        public DataLink() {}

        private void open() {
            byte[] req = Encoding.ASCII.GetBytes("#cfg_start@\r\n");

            //FM returns '@cfg_sts#' + function cmd + password status + '\r\n' with 13 bytes length
            byte[] rsp = communication.executeCommand(req, new ParserCfgSts(), 15000);
            // Byte 9 must be 0x31, otherwise the session is refused.
            if (rsp[9] != 0x31)
                throw new ConnectionRejectedException();

            // If byte 10 is 0x31 but GetPassword is null, control reaches the else branch, and
            // since 0x31 is not 0x30 the connection is rejected.
            if (rsp[10] == 0x31 && GetPassword != null)
            {
                string passwd = GetPassword();
                byte[] pswBytes = Encoding.ASCII.GetBytes("#cfg_psw@" + passwd + "\r\n");
                rsp = communication.executeCommand(pswBytes, new ParserCfgSts(), 1000);
                if (rsp[9] != 0x31 || rsp[10] != 0x30) //Pass return
                    throw new PasswordRejectedException();
            }
            else if (rsp[10] != 0x30)
            {
                throw new ConnectionRejectedException();
            }
        }

        private void close() {
            byte[] req = Encoding.ASCII.GetBytes("#cfg_end@\r\n");
            communication.executeCommand(req, new ParserCfgSts(), 1000);
        }

        public IEnumerable<IEnumerable<byte>> ReadConfig()
        {
            var packets = new List<IEnumerable<byte>>();
            try {
                open();

                byte[] requestTemplate = Encoding.ASCII.GetBytes("#cfg_get@\x01\r\n");
                int packetLength = 0;

                for (int packetIndex = 1; ; packetIndex++) {
                    // Byte 9 of the template is the \x01 placeholder, overwritten with the
                    // requested packet number; the byte cast wraps numbers above 255.
                    requestTemplate[9] = (byte)packetIndex;
                    byte[] rsp = communication.executeCommand(requestTemplate, new ParserCfg(), 2000);
                    if (rsp.Length < 8)
                        throw new InvalidPacketException();

                    var rspList = new List<byte>(rsp);
                    // Bytes 5-6 hold the payload length plus three, and byte 7 must echo the
                    // requested number; a length of 0 marks the end of the data. Example: length
                    // 103 means 100 payload bytes at offsets 8-107, so the reply must be at least
                    // 108 bytes long.
                    packetLength = LittleEndian.toInt(rspList.GetRange(5, 2));
                    if (rsp[7] != packetIndex)
                        throw new InvalidPacketException();

                    if (packetLength == 0) break;
                    packetLength -= 3;
                    if (rsp.Length < 8 + packetLength)
                        throw new InvalidPacketException();

                    packets.Add(rspList.GetRange(8, packetLength));
                    if (ProgressFeedback != null)
                        ProgressFeedback(this, new ProgressArgs(packetIndex, 100));
                }

            } finally {
                close();
            }
            return packets;
        }

        public void WriteConfig(IEnumerable<IEnumerable<byte>> packets) {
            try {
                open();

                var requestTemplate = new List<byte>(Encoding.ASCII.GetBytes("#cfg_send@"));
                var endRequestBytes = Encoding.ASCII.GetBytes("#cfg_write@\r\n");

                int packetIndex = 1;
                foreach (var pk in packets)
                {
                    var request = new List<byte>(requestTemplate);
                    // Request layout: "#cfg_send@", a two-byte length of payload plus three, one
                    // packet-number byte, the payload, then CR LF. The reply's byte 10 must equal
                    // the packet number.
                    request.AddRange(LittleEndian.toBytes(pk.Count() + 3, 2));
                    request.Add((byte)packetIndex);
                    request.AddRange(pk);
                    request.AddRange(new byte[]{0x0D, 0x0A}); //\r\n
                    
                    byte[] rsp = communication.executeCommand(request.ToArray(), new ParserCfgSts(), 2000);
                    if(rsp[9] != 0x31 || rsp[10] != packetIndex)
                        throw new SendErrorException();

                    if (ProgressFeedback != null)
                        ProgressFeedback(this, new ProgressArgs(packetIndex, 100));
                    packetIndex++;
                }

                // The write command gets a much longer timeout than the per-packet sends and must
                // answer 0x31 and 0x30.
                byte[] endRsp = communication.executeCommand(endRequestBytes, new ParserCfgSts(), 60000);
                if (endRsp[9] != 0x31 || endRsp[10] != 0x30)
                    throw new WriteErrorException();

            } finally {
                close();
            }
        }

        public void Dispose()
        {
        }

        public Func<string> GetPassword { get; set; }
    }
}
