using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Communication;

namespace FMConfiguration
{
    /// <summary>
    /// A implementation of IDataLink using ICommunication.
    /// </summary>
    public class DataLink : IDataLink
    {
        /// <summary>
        /// Open connection.
        /// </summary>
        private void open()
        {
            byte[] command = Encoding.ASCII.GetBytes("#cfg_start@\r\n");
            byte[] rec = communication.executeCommand(command, new ParserCfgSts(), 15000);

            // Byte 9 of the status reply must be '1' for the device to accept the session, and
            // byte 10 reports whether a password is required.
            if (rec[9] != '1') throw new ConnectionRejectedException();

            if (rec[10] == '1' && GetPassword != null)
            {
                String password = GetPassword();
                byte[] command2 = Encoding.ASCII.GetBytes("#cfg_psw@" + password + "\r\n");
                rec = communication.executeCommand(command2, new ParserCfgSts(), 1000);
                // The password step passes only when the reply shows acceptance and no further
                // password is requested.
                if (rec[9] != '1' || rec[10] != '0') throw new PasswordRejectedException();
            }
            else if (rec[10] != '0')
            {
                throw new ConnectionRejectedException();
            }

        }

        /// <summary>
        /// Close connection.
        /// </summary>
        private void close()
        {
            byte[] command = Encoding.ASCII.GetBytes("#cfg_end@\r\n");
            communication.executeCommand(command, new ParserCfgSts(), 1000);
        }

        /// <summary>
        /// Read all config packets.
        /// </summary>
        /// <returns>Each packet is an IEnumerable<byte></returns>
        public IEnumerable<IEnumerable<byte>> ReadConfig()
        {
            // Packets record, to return
            List<IEnumerable<byte>> rs = new List<IEnumerable<byte>>();

            // close runs even when a step throws, so the device is always sent the end command.
            try
            {
                // Open connection
                open();

                // Initiate read connection
                byte[] command = Encoding.ASCII.GetBytes("#cfg_get@\x01\r\n");
                int remainingLength = 0;
                int packetNo = 1;

                while (true)
                {
                    // Build command
                    command[9] = (byte)packetNo;

                    // Send command, wait for reply
                    byte[] packet = communication.executeCommand(command, new ParserCfg(), 2000);

                    // Basic validation
                    if (packet.Length < 8) throw new InvalidPacketException();

                    // Extract content
                    List<byte> content = new List<byte>(packet);
                    // Bytes 5-6 hold a length that counts the packet-number byte and the two
                    // trailing bytes; a value of 0 marks the end of the flow.
                    remainingLength = Common.LittleEndian.toInt(content.GetRange(5, 2));
                    int returnedPacketNo = packet[7];
                    // Replies must come back in request order, or the read stops.
                    if (returnedPacketNo != packetNo) throw new InvalidPacketException();
                    if (remainingLength == 0) break;   // End of flow

                    // Put content into record list
                    remainingLength -= 3;
                    // Keeps GetRange below inside the received bytes.
                    if (packet.Length < remainingLength + 8) throw new InvalidPacketException();
                    rs.Add(content.GetRange(8, remainingLength));

                    if (ProgressFeedback != null) ProgressFeedback(this, new ProgressArgs(packetNo));

                    packetNo++;
                }
            }

            // Close connection
            finally
            {
                close();
            }
            return rs;
        }

        /// <summary>
        /// Sends numbered packets starting at 1 and then asks the device to commit them; the commit
        /// may take up to 40 seconds.
        /// </summary>
        public void WriteConfig(IEnumerable<IEnumerable<byte>> packets)
        {
            try
            {
                open();

                // Initiate write connection
                List<byte> command = new List<byte>(Encoding.ASCII.GetBytes("#cfg_send@"));
                byte[] flag = Encoding.ASCII.GetBytes("#cfg_write@\r\n");
                int packetNo = 1;

                // Send packets
                foreach (var packet in packets)
                {
                    // Build command
                    List<byte> command2 = new List<byte>(command);
                    // The length counts the packet-number byte and the CR LF terminator on top of
                    // the payload.
                    command2.AddRange(Common.LittleEndian.toBytes(packet.Count() + 3, 2));
                    command2.Add((byte)packetNo);
                    command2.AddRange(packet);
                    command2.AddRange(new byte[] { 0x0D, 0x0A });

                    // Send command
                    byte[] rec = communication.executeCommand(command2.ToArray(), new ParserCfgSts(), 1000);

                    // Basic validation
                    if (rec[9] != '1' || rec[10] != packetNo) throw new SendErrorException();

                    if (ProgressFeedback != null) ProgressFeedback(this, new ProgressArgs(packetNo));

                    packetNo++;
                }

                // End flow
                byte[] rec2 = communication.executeCommand(flag, new ParserCfgSts(), 40000);
                // The commit passes only when the reply shows byte 9 '1' and byte 10 '0'.
                if (rec2[9] != '1' || rec2[10] != '0') throw new WriteErrorException();

            }
            finally
            {
                close();
            }
        }

        /// <summary>
        /// Progress feedback event called when configuration progress changes.
        /// Could be null.
        /// </summary>
        public event EventHandler<ProgressArgs> ProgressFeedback;

        /// <summary>
        /// Communication to a device.
        /// </summary>
        public ICommunication communication { get; set; }

        /// <summary>
        /// Payload bytes per packet, including the 2-byte parameter count.
        /// </summary>
        public int MaxPayloadSize { get { return 509; } }

        /// <summary>
        /// Callback for Dispose pattern.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Callback which request user to input user name and password when 
        /// dataLink fails to log in and after user pressed the Read or Write
        /// button in the software.
        /// </summary>
        public Func<string> GetPassword { get; set; }
    }
}
