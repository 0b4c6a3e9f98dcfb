/*
 * Event handlers for the main configuration form. Dialog buttons first store a profile number from
 * 1 to 4 in Module1.profile_to_configure, then open a modal editor. The IO_evt handlers also close
 * the serial port while the dialog is open and reopen it afterwards. Three BackgroundWorkers write
 * the configuration, read it, or update firmware. All three share configLock and hand results and
 * errors to RunWorkerCompleted handlers. Helper methods marshal message boxes, port lists and
 * progress updates onto the UI thread. Device-type changes rebuild the engine-on combo boxes and
 * visible controls, then reload and sanitize the profile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Linq;
using VCPLibrary;
using FMConfiguration;
using Communication;

#pragma warning disable 169

namespace VCP
{
    public partial class Form1 : Form, IStatusDisplay, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true when item is one of three localized entries: CustomIgnitionItem,
        /// Ignition(DIN4) or PowerVoltage. It also changes the form and the raw profile at p: it
        /// shows or hides customIgnition, may zero the short at element 1006, and stores the option
        /// key at byte offset 1828. sleepBox is refreshed only in the fallback branch.
        /// </summary>
        unsafe bool EngineOptionChanged(object item, ComboBox sleepBox, Button customIgnition, profile* p, int profileNr)
        {


            // One flag covers all three entries, so the caller cannot tell which of them was
            // picked.
            bool thailandOptionSelected = false;
            if ((item == rm.GetString("CustomIgnitionItem")) || (item == rm.GetString("Ignition(DIN4)")) || (item == rm.GetString("PowerVoltage")))
            {
                thailandOptionSelected = true;
            }
            else
            {
                thailandOptionSelected = false;
            }

            // The custom entry only shows the button and leaves the short at element 1006 alone,
            // so a value entered earlier through that button is kept.
            if (item == rm.GetString("CustomIgnitionItem"))
            {
                customIgnition.Visible = true;
            }
            else if (HardwareVersion.Current.DeviceType == HW.FM3612 && item == rm.GetString("PowerVoltage"))
            {
                // On FM3612 the PowerVoltage entry also uses the button, but it resets the short
                // at element 1006 (byte offset 2012, since the pointer is cast to short*).
                customIgnition.Visible = true;
                *((short*)p + 1006) = 0;
            }
            else
            {
                // Every other choice hides the button, clears the same short and lets
                // UpdateSleepItems rebuild sleepBox for this profile.
                customIgnition.Visible = false;
                *((short*)p + 1006) = 0;
                UpdateSleepItems(p, sleepBox);
            }

            // A null item leaves byte 1828 unchanged. Otherwise the key that engineOnOptions maps
            // to the item's text is stored there, narrowed to sbyte.
            if (item != null)
                *((sbyte*)p + 1828) = (sbyte)engineOnOptions.getKeyByValue(item.ToString());

            return thailandOptionSelected;
        }


        /// <summary>
        /// Opens the IO event dialog for profile 1. If the port is open, it is closed first and its
        /// name from cbCOMport is passed to IO_evt. After the modal dialog returns, the port is
        /// reopened only if it had been open.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            IO_evt Io_Form = null;
            string portName = null;

            // Set before the dialog is created. It stays at 1 after the dialog closes, until
            // another handler overwrites it.
            Module1.profile_to_configure = 1;

            // An empty name means the port was not open. The check before port.open() relies on
            // this.
            portName = "";
            if (port != null)
                if (port.isOpen)
                {
                    // The name comes from the combo box text, not from the port object.
                    portName = cbCOMport.Text;
                    port.close();
                }

            Io_Form = new IO_evt(language, portName);
            Io_Form.thailandMCRmode = thailandMCRmode;
            // Of the four IO_evt handlers, only this one subscribes to IdSizeChanging.
            Io_Form.IdSizeChanging += OnIdSizeChanging;
            // Show button/output event window
            Io_Form.ShowDialog(this);
            // Copied back after ShowDialog returns, so a mode changed inside the dialog carries
            // over to the form.
            thailandMCRmode = Io_Form.thailandMCRmode;

            if (!portName.Equals(""))
                port.open();

            // These three refreshes run whenever the dialog closes, whether or not anything was
            // changed in it.
            checkForThailandMCRstatus();
            updateAllSleepItems();
            updateProfileSwitchingWarning();
        }

        /// <summary>
        /// Looks up the display name for index in sleepIdxToName. If the box no longer offers that
        /// name, for example after its items were rebuilt, the first item is selected instead.
        /// </summary>
        private void setSleepEnable(ComboBox box, int index)
        {
            string indexAsString;

            indexAsString = sleepIdxToName[index];
            if ((box.Items.Contains(indexAsString)))
                box.SelectedItem = indexAsString;
            else
                box.SelectedIndex = 0;
        }

        /// <summary>
        /// Same fallback as setSleepEnable, using gsmModeIdxToName. A name missing from the box
        /// selects index 0.
        /// </summary>
        private void setGSMmodeEnable(ComboBox box, int index)
        {
            string indexAsString;

            indexAsString = gsmModeIdxToName[index];
            if ((box.Items.Contains(indexAsString)))
                box.SelectedItem = indexAsString;
            else
                box.SelectedIndex = 0;
        }



        /// <summary>
        /// Shows or hides the four SD log inputs together with their label pairs, so they can never
        /// be partly visible.
        /// </summary>
        private void setSDLogVisible(bool v)
        {
            numericUpDown_SDLog1.Visible = v;
            label_SDLog1.Visible = v;
            label_SDLogS1.Visible = v;
            numericUpDown_SDLog2.Visible = v;
            label_SDLog2.Visible = v;
            label_SDLogS2.Visible = v;
            numericUpDown_SDLog3.Visible = v;
            label_SDLog3.Visible = v;
            label_SDLogS3.Visible = v;
            numericUpDown_SDLog4.Visible = v;
            label_SDLog4.Visible = v;
            label_SDLogS4.Visible = v;
        }

        /// <summary>
        /// Opens OP for profile 2 with the current UI culture name, then refreshes the profile
        /// switching warning.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            OP op = null;

            Module1.profile_to_configure = 2;

            op = new OP(Thread.CurrentThread.CurrentUICulture.Name);
            op.ShowDialog(this);

            updateProfileSwitchingWarning();
        }

        /// <summary>
        /// Same port close/reopen sequence as button13_Click, for profile 2, without the
        /// IdSizeChanging subscription.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            IO_evt Io_Form = null;
            string portName = null;

            Module1.profile_to_configure = 2;

            // Show button/output event window

            portName = "";
            if (port != null)
                if (port.isOpen)
                {
                    portName = cbCOMport.Text;
                    port.close();
                }

            Io_Form = new IO_evt(language, portName);
            Io_Form.thailandMCRmode = thailandMCRmode;
            Io_Form.ShowDialog(this);
            thailandMCRmode = Io_Form.thailandMCRmode;

            if (!portName.Equals(""))
                port.open();
            checkForThailandMCRstatus();
            updateAllSleepItems();
            updateProfileSwitchingWarning();
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens OP for profile 3, then refreshes the profile switching warning.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            OP op = null;

            Module1.profile_to_configure = 3;

            op = new OP(Thread.CurrentThread.CurrentUICulture.Name);
            op.ShowDialog(this);

            updateProfileSwitchingWarning();
        }

        /// <summary>
        /// IO event dialog for profile 3. Unlike profiles 1 and 2, it passes the current UI culture
        /// name instead of the language field.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            IO_evt Io_Form = null;
            string portName = null;

            Module1.profile_to_configure = 3;

            // Show button/output event window

            portName = "";
            if (port != null)
                if (port.isOpen)
                {
                    portName = cbCOMport.Text;
                    port.close();
                }

            Io_Form = new IO_evt(Thread.CurrentThread.CurrentUICulture.Name, portName);
            Io_Form.thailandMCRmode = this.thailandMCRmode;
            Io_Form.ShowDialog(this);
            thailandMCRmode = Io_Form.thailandMCRmode;

            if (!portName.Equals(""))
                port.open();
            checkForThailandMCRstatus();
            updateAllSleepItems();
            updateProfileSwitchingWarning();
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens OP for profile 4, then refreshes the profile switching warning.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            OP op = null;

            Module1.profile_to_configure = 4;

            op = new OP(Thread.CurrentThread.CurrentUICulture.Name);
            op.ShowDialog(this);

            updateProfileSwitchingWarning();
        }

        /// <summary>
        /// IO event dialog for profile 4, with the same port handling as the other three.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            IO_evt Io_Form = null;
            string portName = null;

            Module1.profile_to_configure = 4;

            // Show button/output event window

            portName = "";
            if (port != null)
                if (port.isOpen)
                {
                    portName = cbCOMport.Text;
                    port.close();
                }

            Io_Form = new IO_evt(Thread.CurrentThread.CurrentUICulture.Name, portName);
            Io_Form.thailandMCRmode = thailandMCRmode;
            Io_Form.ShowDialog(this);
            thailandMCRmode = Io_Form.thailandMCRmode;

            if (!portName.Equals(""))
                port.open();
            checkForThailandMCRstatus();
            updateAllSleepItems();
            updateProfileSwitchingWarning();
        }

        /// <summary>
        /// Opens Diagnostika modally. Alt-Ctrl-D in cbCOMport_KeyDown makes this button visible.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            Diagnostika Logger = null;

            // Show Logger window
            Logger = new Diagnostika(Thread.CurrentThread.CurrentUICulture.Name);
            Logger.ShowDialog(this);

        }

        /// <summary>
        /// Rebuilds the port list each time the drop-down opens, so ports plugged in since the last
        /// opening appear. The first entry is then selected, which replaces any earlier choice.
        /// </summary>
        private void cbCOMport_DropDown(object sender, EventArgs e)
        {
            List<String> list = null;

            cbCOMport.Items.Clear();

            list = GetPortNames().ToList();

            cbCOMport.Items.AddRange(list.ToArray());

            if (cbCOMport.Items.Count != 0)
                cbCOMport.SelectedIndex = 0;
        }

        /// <summary>
        /// Can be called from a worker thread. Invoke runs it on the UI thread and blocks the
        /// caller until the user closes psw_check. The masked text is returned however the dialog
        /// was closed.
        /// </summary>
        public string askPassword()
        {
            psw_check pswF = null;
            string psw = null;
            StringDelegate del = null;

            if (this.InvokeRequired)
            {
                del = new StringDelegate(askPassword);
                psw = (string)this.Invoke(del);
            }
            else
            {
                {
                    pswF = new psw_check(Thread.CurrentThread.CurrentUICulture.Name);
                    pswF.ShowDialog();
                    psw = pswF.maskedTextBox1.Text;
                }

            }

            return psw;
        }

        /// <summary>
        /// Writes the current configuration to the device on a worker thread. Its culture is set so
        /// that strings looked up on this thread use the chosen language.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ConfigFile currentConfig;
            FMConfiguration.RawParameterCollection raw_config = null;
            ConfigHelper helper = null;
            EventHandler<ProgressArgs> progHandler = null;

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

            // Waits at most 50 ms for configLock. If another transfer holds it, the result is
            // false and nothing is written. The completion handler then reports a sending error
            // without disconnecting.
            if (!Monitor.TryEnter(configLock, 50))
            {
                e.Result = false;
                return;
            }

            try
            {
                currentConfig = Module1.getCurrentConfig();

                raw_config = currentConfig.Raw;


                helper = new ConfigHelper(port, this);

                progHandler = new EventHandler<ProgressArgs>(SetProgressHandler);
                // The progress handler is attached only for the duration of WriteConfig. An
                // exception from WriteConfig reaches e.Error after finally releases the lock.
                helper.ProgressChanged += progHandler;
                helper.WriteConfig(raw_config);
                helper.ProgressChanged -= progHandler;

                e.Result = true;
            }
            finally
            {
                Monitor.Exit(configLock);
            }
        }

        /// <summary>
        /// Re-enables the connection, transfer and per-profile dialog buttons and the menu. Both
        /// the configuration-send and firmware completion handlers call it.
        /// </summary>
        void UnlockGUIAfterConfig()
        {
            bConnect.Enabled = true;
            button17.Enabled = true;
            bSendCFG.Enabled = true;
            bGetCFG.Enabled = true;
            bSendFW.Enabled = true;
            bBatteryOFF.Enabled = true;
            button19.Enabled = true;
            menuStrip1.Enabled = true;
            button13.Enabled = true;
            button39.Enabled = true;
            button33.Enabled = true;
            button27.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread after backgroundWorker1_DoWork. It unlocks the GUI and closes the
        /// progress form before any message box is shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            unsafe
            {
                UnlockGUIAfterConfig();

                progressF.setCanBeClosed = true;
                progressF.Close();

                // An exception also closes the connection and resets the Connect caption. A false
                // or missing result, such as when the lock was busy, only reports the error and
                // keeps the port open.
                if (e.Error != null)
                {
                    UpdateStatus(Color.Red, rm.GetString("ConfigurationSendingError"));

                    messageBoxHelperCPP.msgBoxShow(this, rm.GetString("ConfigurationSendingError"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    safeClose();
                    bConnect.Text = rm.GetString("Connect");
                }
                else
                    if ((e.Result == null) || (((bool)e.Result) == false))
                    {
                        UpdateStatus(Color.Red, rm.GetString("ConfigurationSendingError"));
                        messageBoxHelperCPP.msgBoxShow(this, rm.GetString("ConfigurationSendingError"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        UpdateStatus(Color.Green, rm.GetString("ConfigurationSentSuccessfully"));
                    }
            }
        }

        /// <summary>
        /// Reads the configuration from the device only when the argument is the boolean true. A
        /// null or false argument gives false without touching the port.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            ConfigFile configFile;
            ConfigHelper helper = null;
            EventHandler<ProgressArgs> progHandler = null;

            if (!Monitor.TryEnter(configLock, 50))
            {
                e.Result = false;
                return;
            }

            try
            {
                if (e.Argument != null && (bool)e.Argument)
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

                    progressBarValue = new object[1];

                    helper = new ConfigHelper(port, this);

                    // Abonnieren
                    progHandler = new EventHandler<ProgressArgs>(SetProgressHandler);
                    helper.ProgressChanged += progHandler;
                    // ReadConfig finishes before PROFILE_default runs, so an exception while
                    // reading leaves the current profile unchanged.
                    configFile = new ConfigFile((helper.ReadConfig()));
                    helper.ProgressChanged -= progHandler;

                    Module1.PROFILE_default();
                    // The file name is cleared because the loaded settings come from the device,
                    // not from a file.
                    configFileName = "";
                    Module1.PROFILE_setConfig(configFile);

                    e.Result = true;
                }
                else
                {
                    e.Result = false;
                }
            }
            finally
            {
                Monitor.Exit(configLock);
            }
        }

        /// <summary>
        /// Forwards each ConfigHelper progress value to the progress form's percentage.
        /// </summary>
        private void SetProgressHandler(object sender, ProgressArgs e)
        {
            progressF.setPercents = e.progress;
        }

        /// <summary>
        /// Any exception from the progress form's setter is ignored, so a progress update never
        /// stops the caller.
        /// </summary>
        public void SetProgressBarValue(int value)
        {
            try
            {
                progressF.setPercents = value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Red and green backgrounds get white text. Any other colour, including
        /// Control.DefaultBackColor from the one-argument overload, gets black text.
        /// </summary>
        private void UpdateStatus(Color backColor, string text)
        {
            statusStrip_Result.BackColor = backColor;

            {
                if (backColor == Color.Red || backColor == Color.Green)
                    statusStrip_Result.ForeColor = Color.White;
                else
                    statusStrip_Result.ForeColor = Color.Black;
            }
            tssl_Text.Text = text;
        }

        void UpdateStatus(string text)
        {
            UpdateStatus(Control.DefaultBackColor, text);
        }

        /// <summary>
        /// Returns the ports in PortFactory's order that also appear in Sys.GetSTMPorts_(). For
        /// example, ports COM1, COM3 and COM5 with STM list COM3 and COM5 give COM3, COM5. No match
        /// gives an empty queue. Calls from other threads are answered synchronously through
        /// Invoke.
        /// </summary>
        public Queue<string> GetPortNames()
        {
            Queue<string> res = null;
            System.Collections.Generic.List<string> stm_list;
            getPortNames del = null;

            if (this.InvokeRequired)
            {
                del = new getPortNames(GetPortNames);
                res = (Queue<string>)this.Invoke(del);
            }
            else
            {
                stm_list = Sys.GetSTMPorts_();
                res = new Queue<string>();
                foreach (var port in PortFactory.GetPortList())
                {
                    if (stm_list.Contains(port))
                    {
                        res.Enqueue(port);
                    }
                }

            }

            return res;
        }

        /// <summary>
        /// Uses Invoke, not BeginInvoke, so a worker thread waits until the user dismisses the box.
        /// The arguments are packed in the delegate's parameter order.
        /// </summary>
        public void ShowMessageBox(string text, string title, MessageBoxIcon icon)
        {
            object[] args;
            showMessageBox del = null;

            if (this.InvokeRequired)
            {
                del = new showMessageBox(ShowMessageBox);

                args = new object[3];
                args[0] = text;
                args[1] = title;
                args[2] = icon;
                this.Invoke(del, args);
            }
            else
            {
                messageBoxHelperCPP.msgBoxShow(this, text,
                                                       title,
                                                       MessageBoxButtons.OK,
                                                       icon);
            }
        }

        /// <summary>
        /// The title is the FirmwareUpdatedSuccessfully string even when the icon is a warning.
        /// </summary>
        void ShowVersionBox(string versionString, MessageBoxIcon icon)
        {
            this.ShowMessageBox(versionString, rm.GetString("FirmwareUpdatedSuccessfully"), icon);
        }

        /// <summary>
        /// Uses BeginInvoke, so the calling thread does not wait. The value may be applied after
        /// this method has returned.
        /// </summary>
        public void SetProgressValueAsync(int v)
        {
            object[] args;
            setProgressValue del = null;

            if (this.InvokeRequired == true)
            {
                del = new setProgressValue(SetProgressValueAsync);
                args = new object[1];
                args[0] = v;
                this.BeginInvoke(del, args);
            }
            else
            {
                this.SetProgressBarValue(v);
            }
        }

        /// <summary>
        /// Takes a resource key, not text. The key is looked up on the UI thread when the posted
        /// call runs.
        /// </summary>
        public void SetStatusMessageAsync(string msgKey)
        {
            object[] args;
            setStatusMessage del = null;

            if (this.InvokeRequired == true)
            {
                del = new setStatusMessage(SetStatusMessageAsync);
                args = new object[1];
                args[0] = msgKey;
                this.BeginInvoke(del, args);
            }
            else
            {
                progressF.setInfoText = rm.GetString(msgKey);
            }
        }

        /// <summary>
        /// Firmware update worker. Unlike the other two workers it uses lock, which waits for a
        /// running configuration transfer instead of giving up after 50 ms.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            int i;
            Stream stm = null;
            FMVersion fmVersion = null;

            lock (configLock)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

                fmDevice.communication = port;
                // A null or false argument flashes the file chosen in openFileDialog1. True uses
                // the embedded resource that firmwareNames maps to the current device type.
                if ((e.Argument == null) || ((bool)e.Argument == false))
                    stm = openFileDialog1.OpenFile();
                else
                {
                    stm = Assembly.GetExecutingAssembly().GetManifestResourceStream(this.firmwareNames[HardwareVersion.Current.DeviceType]);
                }

                // Removing the handler before adding it keeps exactly one subscription when the
                // update is run more than once.
                fmDevice.FWUProgress -= OnFWUProgress;
                fmDevice.FWUProgress += OnFWUProgress;

                // Exceptions from opening or flashing are raised before the try block below, so
                // they reach e.Error in the completion handler.
                using (stm)
                    fmDevice.UpdateFirmware(stm);

                // After flashing, waits 3 s, then polls once a second for up to 30 s until the
                // port leaves the list. The loop ends early as soon as the port is gone.
                Thread.Sleep(3000);

                for (i = 0; i < 30; ++i)
                    if (GetPortNames().Contains(port.portName))
                        Thread.Sleep(1000);
                    else
                        break;

                try
                {
                    // With version checking off, the worker reports completion and returns.
                    // Leaving lock releases configLock.
                    if (!checkBox_checkVersion.Checked)
                    {
                        ShowMessageBox(rm.GetString("FUCompletedNoCheck"), rm.GetString("FUCompletedTitle"), MessageBoxIcon.Information);
                        return;
                    }

                    // Waits up to 60 s for the port to return. If it is still missing afterwards,
                    // the thrown exception is caught below and shown as a warning, not as a
                    // failure.
                    for (i = 0; i < 60; ++i)
                        if (GetPortNames().Contains(port.portName))
                            break;
                        else
                            Thread.Sleep(1000);

                    if (!GetPortNames().Contains(port.portName))
                    {
                        throw new ApplicationException(rm.GetString("Fwwriteerror"));
                    }
                    SetStatusMessageAsync("AlmostDone");
                    progressF.setInfoText = rm.GetString("AlmostDone");
                    progressF.setProgressStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
                    Thread.Sleep(500);
                    // The port is reopened with short pauses, and the input buffer is discarded
                    // before ReadVersions. Bytes received earlier are therefore not read as the
                    // version reply.
                    port.open();
                    Thread.Sleep(500);
                    port.discardInBuffer();
                    fmVersion = ReadVersions();

                    if (fmVersion != null && fmVersion.IsValid())
                    {
                        // A version equal to FW_version gives a warning that nothing changed. A
                        // different version is shown as the new one.
                        if (fmVersion.FWVersion == FW_version)
                        {
                            ShowVersionBox(rm.GetString("Fwpreviousversionisthesameasnow") + " " + FW_version, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            ShowVersionBox(rm.GetString("Fwsuccessfullyupdatedto") + " " + fmVersion.FWVersion + " " + rm.GetString("version2"), MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        throw new ApplicationException(rm.GetString("Fwwriteerror"));
                    }
                }
                catch (Exception)
                {
                    ShowMessageBox(rm.GetString("FWVersionCheckFailed"), rm.GetString("FUCompletedTitle"), MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Tries GetVersion up to 10 times, 1 s apart, ignoring exceptions. It returns the first
        /// valid version, or null after about 10 s.
        /// </summary>
        FMVersion ReadVersions()
        {
            FMVersion fmVersion = null;

            fmDevice.communication = this.port;
            for (int tryNum = 0; tryNum < 10; tryNum++)
            {
                try
                {
                    fmVersion = fmDevice.GetVersion();
                }
                catch (Exception)
                {
                }
                if (fmVersion != null && fmVersion.IsValid())
                {
                    return fmVersion;
                }
                Thread.Sleep(1000);
            }

            return null;
        }

        /// <summary>
        /// Runs after the firmware worker. Either way the connection is closed and the caption
        /// reset, and only success sets Module1.got_control to 0.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UnlockGUIAfterConfig();

            if (e.Error != null)
            {
                ShowMessageBox(e.Error.Message, rm.GetString("Fwwriteerror"), MessageBoxIcon.Error);
                UpdateStatus(Color.Red, rm.GetString("FirmwareUpdateError"));

            }
            else
            {
                Module1.got_control = 0;

                UpdateStatus(Color.Green, rm.GetString("FirmwareUpdatedSuccessfully"));
            }

            safeClose();
            bConnect.Text = rm.GetString("Connect");

            progressF.setCanBeClosed = true;
            progressF.Close();

        }

        private void AddText(FileStream fs, string value)
        {
        }

        /// <summary>
        /// Lets through only digits, backspace (character 8) and '.'. Any other key is marked
        /// handled so it is not entered.
        /// </summary>
        private void textBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as textBox6: digits, backspace and '.'.
        /// </summary>
        private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does nothing unless a port exists and is open. Otherwise it sends "BAT:0\r\n" with 100
        /// as the last argument of executeCommand.
        /// </summary>
        private void bBatteryOFF_Click_1(object sender, EventArgs e)
        {
            ParserTextLine parser = null;
            // disable battery, then disconnect from device

            if (port != null)
                if (port.isOpen)
                {
                    try
                    {
                        // A failed command is ignored. The disconnect, status text and hiding of
                        // the button below run either way.
                        parser = new ParserTextLine();

                        port.executeCommand("BAT:0\r\n", parser, 100);
                    }
                    catch (Exception)
                    {

                    }
                    safeClose();
                    bConnect.Text = rm.GetString("Connect");
                    tssl_Text.Visible = true;
                    UpdateStatus(rm.GetString("Batterydisabled"));
                    bBatteryOFF.Visible = false;
                }
        }

        /// <summary>
        /// Opens the Sched form for profile 1.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            Sched form;

            //Scheduler form opening
            Module1.profile_to_configure = 1;

            form = new Sched(Thread.CurrentThread.CurrentUICulture.Name);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Opens the Sched form for profile 2.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            Sched form;

            //Scheduler form opening
            Module1.profile_to_configure = 2;

            form = new Sched(Thread.CurrentThread.CurrentUICulture.Name);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Opens the Sched form for profile 3.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            Sched form;

            //Scheduler form opening
            Module1.profile_to_configure = 3;
            form = new Sched(Thread.CurrentThread.CurrentUICulture.Name);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Opens the Sched form for profile 4.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            Sched form;

            //Scheduler form opening
            Module1.profile_to_configure = 4;
            form = new Sched(Thread.CurrentThread.CurrentUICulture.Name);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Clears the selection first when the box's text equals the item being removed, then
        /// removes the item. Removing an item that is not present changes nothing else.
        /// </summary>
        void removeItem(ComboBox box, string item)
        {
            if (box.Text == item)
                box.SelectedItem = null;
            box.Items.Remove(item);
        }

        /// <summary>
        /// Refills box from engineOnOptions. It drops Ignition(DIN4) on FM3612 and PowerVoltage on
        /// every other device type. The previous text is kept when still offered. For example,
        /// PowerVoltage selected before switching away from FM3612 falls back to index 0 and a 0
        /// option byte.
        /// </summary>
        unsafe void updateEngineOnOptions(ComboBox box, Button button)
        {
            string prevText;
            string[] items;

            string thailandMCR;
            string thailandVoltage;
            string thailandCustom;

            thailandMCR = rm.GetString("Ignition(DIN4)");
            thailandVoltage = rm.GetString("PowerVoltage");
            thailandCustom = rm.GetString("CustomIgnitionItem");

            prevText = null;

            // Get items into an array
            items = new String[engineOnOptions.Count];
            engineOnOptions.Values.CopyTo(items, 0);
            // Take selected item text
            prevText = box.Text;
            // Fill item collection
            box.Items.Clear();
            box.Items.AddRange(items);
            // Remove the option the device type does not support
            if (HardwareVersion.Current.DeviceType == HW.FM3612)
                this.removeItem(box, thailandMCR);
            else
                this.removeItem(box, thailandVoltage);

            // Select previous selection or selectFirst
            if ((box.Items.Contains(prevText)))
            {
                box.SelectedItem = prevText;
            }
            else
            {
                // The fallback write targets byte offset 1828 of Module1.profile_for_config,
                // whichever of the four boxes is being rebuilt.
                box.SelectedIndex = 0;
                *((sbyte*)Module1.profile_for_config + 1828) = 0;
            }
        }



        /// <summary>
        /// Reacts to a new device type by clearing three taken flags and updating the record order.
        /// The device type is stored before the engine-on boxes are rebuilt, because
        /// updateEngineOnOptions reads it.
        /// </summary>
        private void cbDevType_SelectedIndexChanged(object sender, EventArgs e)
        {

            unsafe
            {
                Module1.tacho_read_taken = 0;
                Module1.card_read_taken = 0;
                Module1.Optitemp_taken = 0;
                updateRecordOrder();

                HardwareVersion.Current.DeviceType = HardwareVersion.GetDeviceByName(cbDevType.Text);

                updateEngineOnOptions(comboBox2, button_CustomIgnition);
                updateEngineOnOptions(comboBox6, button_CustomIgnition2);
                updateEngineOnOptions(comboBox5, button_CustomIgnition3);
                updateEngineOnOptions(comboBox4, button_CustomIgnition4);


                // FM3612 forces checkBox18 on and locks it. Every other type just enables it and
                // keeps its current state.
                if (HardwareVersion.Current.DeviceType != HW.FM3612) checkBox18.Enabled = true;
                else { checkBox18.Checked = true; checkBox18.Enabled = false; };

                if (HardwareVersion.Current.Has1Wire())
                {
                    groupBox_Registration.Visible = true;
                    groupBox_AuthorizedIds.Visible = true;
                }
                else
                {
                    groupBox_Registration.Visible = false;
                    groupBox_AuthorizedIds.Visible = false;
                }
                // groupBox_MovSensor is shown for every device type. Only groupBox10 is hidden,
                // and only on FM1200.
                groupBox_MovSensor.Visible = true;

                if (HardwareVersion.Current.DeviceType != HW.FM1200)
                    groupBox10.Visible = true;
                else
                    groupBox10.Visible = false;

                numericUpDown9.Visible = false;
                label70.Visible = false; label71.Visible = false;
                groupBox6.Visible = true;

                // Restore the default tab pages
                tabControl1.TabPages.Clear();
                tabControl1.Controls.Add(tabPage1);
                tabControl1.Controls.Add(tabPage2);
                tabControl1.Controls.Add(tabPage3);
                tabControl1.Controls.Add(tabPage4);
                this.checkBox9.Visible = true;

                this.button16.Visible = true;
                this.label15.Visible = true;
                this.label16.Visible = true;
                this.numericUpDown5.Visible = true;
                this.comboBox2.Visible = true;
                this.label8.Visible = true; ;


                // Sanitizing runs after the device type and flags change and before FORMS_reload
                // repopulates the controls. The reference file is stored last.
                Module1.VCP_sanitizeParameters();

                FORMS_reload();
                Module1.PROFILE_storeReferenceFile();

                // The SMS generation menu item is disabled for FM3612.
                genSMS_toolStripMenuItem.Enabled = HardwareVersion.Current.DeviceType != HW.FM3612;

            }
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            ECO_drv_form form;

            form = new ECO_drv_form(Thread.CurrentThread.CurrentUICulture.Name);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Focus moves to cbCOMport before checkForChanges, so the control being edited loses focus
        /// first.
        /// </summary>
        private void Form1_Click(object sender, EventArgs e)
        {
            cbCOMport.Focus();
            checkForChanges();
        }

        /// <summary>
        /// Checks Alt+Ctrl together with D, L or V. D shows button17 and L shows button19. V
        /// toggles checkForFWCFGcompatibility and reports the new state in a message box.
        /// </summary>
        private void cbCOMport_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Alt == true) && (e.Control == true) && (e.KeyCode.ToString() == "D"))
            {  // check for Alt-Ctrl-D

                button17.Visible = true;
                e.Handled = true;
            }

            if ((e.Alt == true) && (e.Control == true) && (e.KeyCode.ToString() == "L"))
            {  // check for Alt-Ctrl-L

                button19.Visible = true;
                e.Handled = true;
            }

            if ((e.Alt == true) && (e.Control == true) && (e.KeyCode.ToString() == "V"))
            {  // check for Alt-Ctrl-V
                string title;
                Color backColor;

                e.Handled = true;

                this.checkForFWCFGcompatibility = !this.checkForFWCFGcompatibility;

                // With the check off, bConnect turns green. UseVisualStyleBackColor is false only
                // then, so the green colour is actually drawn.
                backColor = this.checkForFWCFGcompatibility ? SystemColors.Control : Color.Green;

                this.bConnect.BackColor = backColor;
                this.bConnect.UseVisualStyleBackColor = this.checkForFWCFGcompatibility;


                title = this.checkForFWCFGcompatibility ? "ON" : "OFF";

                messageBoxHelperCPP.msgBoxShow(this, "FW and CFG compatibility check " + title + "!!!", rm.GetString("Info"), MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            cbCOMport.Focus();
            checkForChanges();
        }
        /// <summary>
        /// Opens pLockForm with the port, the current UI culture name and the text from textBox8.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            pLockForm pLock;

            pLock = new pLockForm(port, Thread.CurrentThread.CurrentUICulture.Name, textBox8.Text);
            pLock.ShowDialog(this);

        }




        /// <summary>
        /// Clears the same three taken flags as a device-type change and sanitizes the parameters,
        /// without rebuilding the form.
        /// </summary>
        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.Optitemp_taken = 0;
            Module1.tacho_read_taken = 0;
            Module1.card_read_taken = 0;

            Module1.VCP_sanitizeParameters();
        }

        private void exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StreamWriter sw = null;


            if (DialogResult.Yes == messageBoxHelperCPP.msgBoxShow(this, rm.GetString("Programwillberestarting.Doyouwanttocontinue"), rm.GetString("Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                sw = new System.IO.StreamWriter(this.currentProgramsStartPath + "\\app.settings");
                sw.WriteLine("en");
                sw.WriteLine(checkBox_SIMstatusCheck.Checked ? "sim_check" : "no_sim_check");
                sw.Close();
                this.RestartApplication();
            }
        }
    }
}
