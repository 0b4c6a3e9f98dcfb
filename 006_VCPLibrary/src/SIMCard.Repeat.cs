using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using FMConfiguration;
using Communication;
using Common;

namespace VCPLibrary {
    /// <summary>
    /// Services the SIM in a unit: reads its status, unlocks it with PIN or PUK, changes the PIN
    /// from the configured old value to the new one and logs it. The work runs in the background,
    /// dialogs are marshalled to parent, and results arrive through Completed.
    /// </summary>
    public class SIMCard {
        private SIMCommand command;
        private Communication.ICommunication port;
        private ResourceManager rm;
        private readonly string imei;
        /// <summary>
        /// Maps the status code reported by the unit to Status. Error has no code and marks a
        /// failed or unparseable read.
        /// </summary>
        private static Dictionary<int, Status> statusFromInt;
        static SIMCard() {
            statusFromInt = new Dictionary<int, Status>();
            statusFromInt.Add(0, Status.UnknownStatus);
            statusFromInt.Add(1, Status.Ready);
            statusFromInt.Add(2, Status.PinRequest);
            statusFromInt.Add(3, Status.PukRequest);
            statusFromInt.Add(4, Status.Locked);
            statusFromInt.Add(5, Status.NotInserted);
        }
        private Control parent;
        /// <summary>
        /// AutoReset, so each Set releases exactly one wait and pairs one reply with one
        /// InvokeCommand.
        /// </summary>
        private EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
        public event EventHandler<EventArgText> UserFeedback;
        public event EventHandler Completed;
        public enum Status {
            Ready, PinRequest, PukRequest, Locked, Error, UnknownStatus, NotInserted
        }
        public Status SIMStatus { get; private set; }
        public bool Locked { get; private set; }
        public SIMCard(ICommunication port, ResourceManager rm, string imei, Control parent) {
            this.port = port;
            this.command = new SIMCommand(port);
            this.rm = rm;
            this.imei = imei;
            this.parent = parent;
            // Stays Error until ServiceAsync completes.
            this.SIMStatus = Status.Error;
        }
        private void ParentInvoke(Action action) {
            // Invoke blocks the background thread until the UI thread has run the action, so
            // values set inside it are ready when it returns.
            parent.Invoke(action);
        }
        private Status GetStatus() {
            Status status = Status.Error;
            InvokeCommand("CheckingSIMStatusPleaseWait", "CheckingSIMStatus", "sim_lks", null,
                (string[] args) => {
                    // A code missing from the map throws, which InvokeCommand counts as failure,
                    // leaving status as Error.
                    int result = Int32.Parse(args[0]);
                    status = statusFromInt[result];
                    return true;
                });
            return status;
        }
        private string GetId() {
            string simId = "";
            InvokeCommand("ReadingICCIDPleaseWait", "ReadingICCID", "sim_id", null, 
                (string[] args) => {
                    simId = args[0];
                    return true;
                });
            return simId;
        }
        private bool GetRetries(out int pinRetries, out int pukRetries) {
            // Both values stay -1 when the read fails.
            int pins = -1;
            int puks = -1;
            bool ret = InvokeCommand("ReadingRetriesPleaseWait", "ReadingRetries", "sim_cr", null, 
                (string[] args) => {
                    pins = Int32.Parse(args[0]);
                    puks = Int32.Parse(args[1]);
                    return true;
                });
            pinRetries = pins;
            pukRetries = puks;            
            return ret;
        }
        private bool EnterPIN(string pin) {
            return InvokeCommand("EnteringPINPleaseWait", "EnteringPIN", "sim_ep", pin, (string[] args) => { return true; });
        }
        private bool EnterPUK(string puk, string pin) {
            return InvokeCommand("EnteringPUKPleaseWait", "EnteringPUK", "sim_eu", string.Format("{0},{1}", puk, pin), (string[] args) => { return true; });
        }
        private bool ChangePIN(string oldPIN, string newPIN) {
            return InvokeCommand("ChangingPINPleaseWait", "ChangingPIN", "sim_cp", string.Format("{0},{1}", oldPIN, newPIN), (string[] args) => { return true; });
        }
        private bool EnablePINRequest(bool enable, string pin) {
            string ena = enable ? "1" : "0";
            string pars = ena + "," + pin;
            // Succeeds only if the reply echoes the requested mode, "1" or "0".
            return InvokeCommand("LockingSIMPleaseWait", "LockingSIM", "sim_cls", pars, (string[] args) => { return args[0] == ena; });
        }
        private bool GetPINRequestStatus(out bool status) {
            bool enabled = false;
            // Sent with mode 2. A first reply value of "1" is taken to mean the PIN request is
            // enabled.
            bool ret = InvokeCommand("GetSIMLockStatusPleaseWait", "GetSIMLockStatus", "sim_cls", "2,0000", (string[] args) => { enabled = args[0] == "1"; return true; });
            status = enabled;
            return ret;
        }
        /// <summary>
        /// Drops the pending receive and wakes any waiting InvokeCommand, which then returns
        /// whatever success holds at that moment.
        /// </summary>
        public void Cancel() {
            command.Cancel();
            waitHandle.Set();
        }
        private void SendUserFeedback(string messageName) {
            if (UserFeedback != null) UserFeedback(this, new EventArgText(messageName));
        }
        /// <summary>
        /// Sends one command and blocks the caller until its reply arrives or two minutes pass, so
        /// it is called from the background task.
        /// </summary>
        private bool InvokeCommand(string messageName, string titleName, string cmd, string args, Func<string[], bool> convert) {
            bool success = false;
            SendUserFeedback(messageName);
            // Reset before sending so a Set left over from an earlier reply or Cancel cannot
            // release this wait early.
            waitHandle.Reset();
            if (!command.InvokeAsync(cmd, args, (string c, string[] astr) => {
                try {
                    // A reply for another command, or a convert that throws on missing or
                    // non-numeric values, counts as failure.
                    success = (c == cmd && convert(astr));
                } catch {
                    success = false;
                }
                waitHandle.Set();
            })) {
                return false;
            }
            if (!waitHandle.WaitOne(120000)) { // 2 minutes
                return false;
            }
            return success;
        }

        private bool RequestPIN(out Status status) {
            bool pinSuccess = false;
            // The stored old PIN from simrent.ini is tried first. The user is asked only when
            // there is no file or that PIN fails.
            PINConfigFile pc = PINConfigFile.Load("simrent.ini");
            if (pc != null) { // already has PIN, enter it
                pinSuccess = EnterPIN(pc.OldPIN);
            }
            if (!pinSuccess) { // does not have PIN configured, or failed to enter
                int pinReqs, pukReqs;
                if (GetRetries(out pinReqs, out pukReqs)) {
                    DialogResult pinRes = DialogResult.Cancel;
                    string pin = "";
                    SendUserFeedback("EnterPIN");

                    // Only the dialog runs on the parent's thread; the PIN is entered here, in the
                    // background task, as RequestPUK enters the PUK.
                    parent.Invoke((Action)(() => {
                        using (PinPukRequest pinPuk = new PinPukRequest(rm, PinPukRequest.Mode.PinRequest, pinReqs)) {
                            pinPuk.Text = rm.GetString("EnterPIN");
                            pinRes = pinPuk.ShowDialog();
                            pin = pinPuk.PIN;
                        }
                    }));
                    if (pinRes == DialogResult.OK) {
                        EnterPIN(pin);
                        pinSuccess = true;
                    }
                }
            }
            // The status read here, not the return value, decides whether ServiceAsync asks again.
            status = GetStatus(); // get current status
            return pinSuccess;
        }
        // returns if puk success, not if unit is unlocked!
        private bool RequestPUK(out Status status) {
            bool pukSuccess = false;
            int pinReqs, pukReqs;
            // An IMEI is required because the new PIN is logged against ICCID and IMEI.
            if (imei != "") {
                if (GetRetries(out pinReqs, out pukReqs)) {
                    DialogResult pinPukRes = DialogResult.Cancel;
                    PINConfigFile pc = PINConfigFile.Load("simrent.ini");
                    string puk = "";
                    string newPin = "";
                    SendUserFeedback("EnterPUK");
                    parent.Invoke((Action)(() => {
                        using (PinPukRequest pinPuk = new PinPukRequest(rm, PinPukRequest.Mode.PukRequest, pukReqs)) {
                            pinPuk.Text = rm.GetString("EnterPUK");
                            // Prefills the configured new PIN, so after the PUK the SIM carries the
                            // target PIN.
                            if (pc != null) pinPuk.PIN = pc.NewPIN;
                            pinPukRes = pinPuk.ShowDialog();
                            puk = pinPuk.PUK;
                            newPin = pinPuk.PIN;
                        }
                    }));
                    if (pinPukRes == DialogResult.OK) {
                        string simId = GetId();
                        // Without an ICCID the PUK is never sent.
                        if (simId != "") {
                            // The log is backed up first. An entry is written only when the unit
                            // accepts the PUK.
                            PINLog.Backup();
                            if (EnterPUK(puk, newPin))
                                PINLog.Log(simId, imei, newPin);
                            pukSuccess = true;
                        }
                    }
                }
            } else {
                ParentInvoke(new Action(() => {
                    messageBoxHelper.msgBoxShow(null, "IMEI is unknown. PIN will not be changed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }));
            }
            status = GetStatus();
            return pukSuccess;
        }

        public void ServiceAsync() {
            new SimpleBackgroundTask<Status>(() => {
                bool cont = false;
                bool pukPerformed = false;
                // get status
                Status status = GetStatus();
                // Repeats while the last step reported progress and the SIM still asks for PIN or
                // PUK. Any other status ends the loop.
                do {
                    switch (status) {
                        default:
                            break;
                        case Status.PinRequest:
                            cont = RequestPIN(out status);
                            break;
                        case Status.PukRequest:
                            pukPerformed = true;
                            cont = RequestPUK(out status);
                            break;
                    }
                } while (cont && (status == SIMCard.Status.PinRequest || status == SIMCard.Status.PukRequest));
                PINConfigFile pc = PINConfigFile.Load("simrent.ini");
                // After a PUK the new PIN was already set through the dialog, so the old-to-new
                // change is skipped.
                if (pc != null && !pukPerformed) {
                    switch (status) {
                        case Status.Ready:
                            if (imei != "") {
                                string simId = GetId();
                                if (simId == "") {
                                    ParentInvoke(new Action(() => {
                                        messageBoxHelper.msgBoxShow(null, "Could not read ICCID, unable to change PIN.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }));
                                    return status;
                                }
                                bool locked;
                                if (!GetPINRequestStatus(out locked)) {
                                    ParentInvoke(new Action(() => messageBoxHelper.msgBoxShow(null, "Cannot get SIM lock status.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
                                    // Early exits re-read the status so SIMStatus reflects the SIM
                                    // after a partial run.
                                    return GetStatus();
                                }
                                // The PIN request is enabled with the old PIN when it is off. The
                                // PIN change below runs only if this succeeds.
                                if (!locked && !EnablePINRequest(true, pc.OldPIN)) {
                                    ParentInvoke(new Action(() => messageBoxHelper.msgBoxShow(null, "Cannot lock SIM card.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
                                    return GetStatus();
                                }
                                string newPin = pc.NewPIN;
                                PINLog.Backup();
                                if (ChangePIN(pc.OldPIN, newPin)) {
                                    PINLog.Log(simId,imei,newPin);
                                } else {
                                    ParentInvoke(new Action(() => messageBoxHelper.msgBoxShow(null, "Cannot change PIN.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
                                    return GetStatus();
                                }
                            } else {
                                ParentInvoke(new Action(() => {
                                    messageBoxHelper.msgBoxShow(null, "IMEI is unknown. PIN will not be changed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }));
                            }
                            break;
                        default:
                            ParentInvoke(new Action(() => messageBoxHelper.msgBoxShow(null, "Could not unlock SIM card. PIN will not be changed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
                            break;
                    }
                }
                return status;
            }, (Status res, Exception ex) => {
                // Any exception in the task reports Error, whatever status was reached.
                SIMStatus = (ex != null) ? Status.Error : res;
                if (Completed != null) Completed(this, new EventArgs());
            });
        }
        // this section does not guarantee that locking succeeded
        // should the configuration fail, user can try again
        public bool LockToFMAsync(Form gui) {
            Locked = false;
            PINConfigFile pc = PINConfigFile.Load("simrent.ini");
            // Returns false without starting anything when simrent.ini is missing or locking is
            // off. Completed is then not raised.
            if(pc == null || !pc.Lock) {
                return false;
            }
            new SimpleBackgroundTask(() => {
                SendUserFeedback("LockingSIMPleaseWait");
                ConfigHelper cfg = new ConfigHelper(port, gui);
                RawParameterCollection config = new RawParameterCollection();
                // Only parameter 150 is written, as the single byte 1.
                config[150] = new byte[] { 1 };
                cfg.WriteConfig(config);
            }, (ex) => {
                // Completed is raised whether or not the write failed. Locked tells which.
                if (ex != null) messageBoxHelper.msgBoxShow(gui, "Cannot lock SIM to FM.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else {
                    Locked = true;
                }
                if (Completed != null) Completed(this, new EventArgs());
            });
            return true;
        }
    }
}
