/*
 * Sends a text command to the port as "?cmd" or "?cmd:args" ending in CRLF, checks that the device
 * echoes "?cmd" alone, then registers one asynchronous line handler that splits the reply after
 * "cmd:" on commas into trimmed strings and passes them to the caller's callback.
 */
using System;
using System.Linq;
using System.Text;

using Communication;

namespace VCPLibrary {
    public class SIMCommand {
        private ICommunication port;
        private AsyncReceiveHandler handler;
        public SIMCommand(ICommunication port) {
            this.port = port;
        }
        public bool InvokeAsync(string cmd, string args, Action<string, string[]> onResponse) {
            try {
                string strCmd = "?" + cmd;
                if(args != null && args != "") {
                    strCmd += ":" + args;
                }
                strCmd += "\r\n";
                byte[] resCmd = port.executeCommand(strCmd, new ParserTextLine(), 100); // response framing
                if(Encoding.ASCII.GetString(resCmd) != "?" + cmd + "\r\n") { // check response framing
                    return false;
                }
                // Dropping any earlier handler first keeps one reply listener per instance.
                Cancel();
                handler = port.receiveAsync(new ParserTextLine(), (byte[] bs) => {
                    string str = Encoding.ASCII.GetString(bs);
                    // A reply for another command reaches the callback as "error", which
                    // InvokeCommand in SIMCard treats as failure.
                    if(!str.StartsWith(cmd)) {
                        onResponse("error", new string[] { });
                        return;
                    }
                    string respArgs = str.Substring(cmd.Length);
                    if(!respArgs.StartsWith(":")) {
                        onResponse(cmd, new string[] { });
                        return;
                    }
                    // Example: "sim_cr: 3, 10" yields ["3", "10"].
                    string[] strs = respArgs.Substring(1).Split(',').Select((s) => s.Trim()).ToArray();
                    onResponse(cmd, strs);
                });
                return true;
            } catch(Exception ) {
                return false;
            }
        }
        public void Cancel() {
            if(handler != null) {
                port.cancelAsyncReceive(handler);
                handler = null;
            }
        }
    }
}
