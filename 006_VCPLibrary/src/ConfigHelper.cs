using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;
using Communication;
using FMConfiguration;

namespace VCPLibrary
{
    /// <summary>
    /// Implemented by the window that can ask the user for the unit's configuration password
    /// (VCP's Form1). It may be called from a worker thread.
    /// </summary>
    public interface IPasswordPrompt
    {
        string askPassword();
    }

    /// <summary>
    /// Reads and writes the unit's configuration over an open port, one #cfg session per call.
    /// </summary>
    public class ConfigHelper
    {
        private readonly ICommunication port;
        private readonly Form owner;

        /// <summary>
        /// Progress in steps: the session start counts as the first (callers add one to the packet
        /// count for it), then one step per packet.
        /// </summary>
        public event EventHandler<ProgressArgs> ProgressChanged;

        public ConfigHelper(ICommunication port, Form owner)
        {
            this.port = port;
            this.owner = owner;
        }

        /// <summary>
        /// A unit that asks for a password is rejected (ConnectionRejectedException) unless the
        /// owner implements IPasswordPrompt.
        /// </summary>
        private DataLink openLink()
        {
            var link = new DataLink { communication = port };
            var prompt = owner as IPasswordPrompt;
            if (prompt != null)
                link.GetPassword = prompt.askPassword;
            link.ProgressFeedback += (s, e) => ProgressChanged?.Invoke(this, new ProgressArgs(e.progress + 1, e.complete));
            return link;
        }

        public void WriteConfig(RawParameterCollection parameters)
        {
            using (var link = openLink())
                new ConfigAppLayer { dataLink = link }.SetConfig(parameters);
        }

        /// <summary>
        /// Returns the configuration as the records of a configuration file: per packet LE16
        /// (payload length + 3), the packet number from 1, then the payload.
        /// </summary>
        public List<byte> ReadConfig()
        {
            var records = new List<byte>();
            using (var link = openLink())
            {
                int packetNo = 1;
                foreach (var packet in link.ReadConfig().Select(p => p.ToArray()))
                {
                    records.AddRange(LittleEndian.toBytes(packet.Length + 3, 2));
                    records.Add((byte)packetNo++);
                    records.AddRange(packet);
                }
            }
            return records;
        }
    }
}
