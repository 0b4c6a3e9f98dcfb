using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Communication;
using FMConfiguration;
using VCPLibrary;

namespace VCP
{
    delegate void VoidFunction();
    delegate string StringDelegate();
    delegate void connectButtonText(string text, bool state);
    delegate Queue<string> getPortNames();
    delegate void showMessageBox(string text, string title, MessageBoxIcon icon);
    delegate void setProgressValue(int value);
    delegate void setStatusMessage(string msgKey);

    /// <summary>
    /// Form1's fields, the properties its controls bind to, and the steps its handlers call.
    /// </summary>
    public partial class Form1 : IPasswordPrompt
    {
        ResourceManager rm;
        string language, simLockCheck, currentProgramsStartPath, FW_version, mainFormHeadText;
        string configFileName = "";
        bool thailandMCRmode, engineListsChanging;
        bool ipLock, portLock, apnLock, simStatusClickable;
        bool ssl1Available, ssl2Available, sslClientAuthAvailable, protocolSelectionEnabled;
        bool ssl1Enabled, ssl2Enabled, sslClientAuthEnabled, isTCP = true;
        bool checkForFWCFGcompatibility = true;

        Dictionary<HW, string> configFileFilters = new Dictionary<HW, string>();
        Dictionary<HW, string> defaultConfigNames = new Dictionary<HW, string>();
        Dictionary<HW, string> diffFileFilters = new Dictionary<HW, string>();
        Dictionary<HW, string> firmwareFileFilters = new Dictionary<HW, string>();
        Dictionary<HW, string> firmwareNames = new Dictionary<HW, string>();
        Dictionary<string, string> dictOfHWsigns = new Dictionary<string, string>();
        BiDictionary<int, string> engineOnOptions = new BiDictionary<int, string>();
        Dictionary<int, string> sleepIdxToName = new Dictionary<int, string>();
        Dictionary<int, string> gsmModeIdxToName = new Dictionary<int, string>();

        ICommunication port;
        FMDevice fmDevice = new FMDevice();
        KVParser kvParser = new KVParser();
        progressForm progressF = new progressForm();
        SIMCard simCard;
        VoidFunction simCompletedHandler;
        object configLock = new object();
        object[] progressBarValue;

        #region Bound properties
        public bool SSL1Enabled
        {
            get { return ssl1Enabled && SSL1Available; }
            set { setFlag(ref ssl1Enabled, value, "SSL1Enabled", "SSLClientAuthAvailable", "SSLClientAuthEnabled", "ProtocolSelectionEnabled"); }
        }

        public bool SSL2Enabled
        {
            get { return ssl2Enabled && SSL2Available; }
            set { setFlag(ref ssl2Enabled, value, "SSL2Enabled", "SSLClientAuthAvailable", "SSLClientAuthEnabled", "ProtocolSelectionEnabled"); }
        }

        public bool SSLClientAuthEnabled
        {
            get { return sslClientAuthEnabled && SSLClientAuthAvailable; }
            set { setFlag(ref sslClientAuthEnabled, value, "SSLClientAuthEnabled"); }
        }

        /// <summary>
        /// TCP and UDP are one choice: setting either sets the other to the opposite.
        /// </summary>
        public bool IsTCP
        {
            get { return isTCP; }
            set { setFlag(ref isTCP, value, "IsTCP", "IsUDP", "SSL1Available", "SSL2Available", "SSL1Enabled", "SSL2Enabled", "SSLClientAuthAvailable", "SSLClientAuthEnabled", "ProtocolSelectionEnabled"); }
        }

        public bool IsUDP
        {
            get { return !IsTCP; }
            set { IsTCP = !value; }
        }

        /// <summary>
        /// Sets a flag and raises PropertyChanged for each name that depends on it; an unchanged
        /// value raises nothing, so two-way bindings do not echo.
        /// </summary>
        void setFlag(ref bool field, bool value, params string[] names)
        {
            if (field == value)
                return;
            field = value;
            foreach (string name in names)
                notifyPropertyChanged(name);
        }
        #endregion

        ComboBox[] engineBoxes { get { return new[] { comboBox2, comboBox6, comboBox5, comboBox4 }; } }
        ComboBox[] sleepBoxes { get { return new[] { comboBox8, comboBox9, comboBox10, comboBox11 }; } }
        Button[] customIgnitionButtons { get { return new[] { button_CustomIgnition, button_CustomIgnition2, button_CustomIgnition3, button_CustomIgnition4 }; } }

        /// <summary>
        /// Fills the device type list (which loads the profiles into the tabs), the engine, sleep
        /// and GSM lists, the SIM check from app.settings, and the title.
        /// </summary>
        private unsafe void Form1_Load(object sender, EventArgs e)
        {
            mainFormHeadText = rm.GetString("Configurator");
            Text = mainFormHeadText;
            if (AppStyleS.AppIcon != null)
                Icon = AppStyleS.AppIcon;
            checkBox_SIMstatusCheck.Checked = simLockCheck == "sim_check";
            // Mono's bindings follow "<Name>Changed" events only, so the bound controls re-read
            // a property when PropertyChanged names it.
            PropertyChanged += (s, a) =>
            {
                foreach (Control c in new Control[] { checkBox_SSL1, checkBox_SSL2, cbClientAuth, radioButton1, radioButton2, tableLayoutPanel_Protocol })
                    foreach (Binding b in c.DataBindings)
                        if (b.BindingMemberInfo.BindingMember == a.PropertyName)
                            b.ReadValue();
            };
            // Nothing reads the unit's SSL support, so SSL and the protocol choice are offered.
            SSL1Available = SSL2Available = SSLClientAuthAvailable = ProtocolSelectionEnabled = true;

            setGSMmodes(gsmModeIdxToName.Values.ToArray<object>());
            foreach (ComboBox box in new[] { comboBox_GSM_UMTS_1, comboBox_GSM_UMTS_2, comboBox_GSM_UMTS_3, comboBox_GSM_UMTS_4 })
                setGSMmodeEnable(box, 0);
            setSleepModes(sleepIdxToName.Values.ToArray<object>());
            for (int i = 0; i < Module1.ProfileCount; i++)
            {
                int nr = i + 1;
                ComboBox box = engineBoxes[i], sleepBox = sleepBoxes[i];
                Button custom = customIgnitionButtons[i];
                box.SelectedIndexChanged += (s, a) => { if (!engineListsChanging) EngineOptionChanged(box.SelectedItem, sleepBox, custom, Module1.GetProfile(nr), nr); };
            }
            checkBox9.CheckedChanged += (s, a) => timetable_CheckedChanged(checkBox9, Module1.GetProfile(1), button16);
            joinDialogs();

            cbDevType.Items.AddRange(HardwareVersion.GetExistingNames());
            cbDevType.SelectedIndex = 0;
        }

        /// <summary>
        /// Get CFG has ended: the progress dialog closes and the configuration read is shown.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UnlockGUIAfterConfig();
            progressF.setCanBeClosed = true;
            progressF.Close();

            if (e.Error != null)
            {
                UpdateStatus(Color.Red, rm.GetString("ConfigurationReceivingError"));
                messageBoxHelperCPP.msgBoxShow(this, e.Error.Message, rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                safeClose();
            }
            else if (e.Result is bool && (bool)e.Result)
            {
                // The reference first, so FORMS_reload's check for changes measures against it.
                Module1.PROFILE_storeReferenceFile();
                FORMS_reload();
                UpdateStatus(Color.Green, rm.GetString("ConfigurationReceivedSuccessfully"));
                // Asked for before an automatic firmware update: the configuration read is saved.
                if (Module1.forceSaveCFGAfterGetCFG)
                {
                    Module1.forceSaveCFGAfterGetCFG = false;
                    saveConfigToolStripMenuItem_Click(this, EventArgs.Empty);
                }
            }
            else
                UpdateStatus(Color.Red, rm.GetString("ConfigurationReceivingError"));
        }

        /// <summary>
        /// File, Open configuration: a configuration file of the current device type replaces the
        /// configuration being edited.
        /// </summary>
        private void openConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = configFileFilters[HardwareVersion.Current.DeviceType], RestoreDirectory = true })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    loadConfig(dialog.FileName, dialog.FileName);
        }

        /// <summary>
        /// The file's parameters become the configuration and the reference that changes are
        /// measured against; the title shows name.
        /// </summary>
        void loadConfig(string path, string name)
        {
            Module1.PROFILE_default();
            Module1.PROFILE_setConfig(new ConfigFile(File.ReadAllBytes(path).ToList()));
            configFileName = name;
            // The reference first, so FORMS_reload's check for changes measures against it.
            Module1.PROFILE_storeReferenceFile();
            FORMS_reload();
        }

        /// <summary>
        /// File, Save configuration: the saved file becomes the reference, so the title loses its
        /// "*".
        /// </summary>
        private void saveConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = askSavePath(configFileFilters);
            if (path == null)
                return;
            writeConfig(path, Module1.getCurrentConfig());
            configFileName = path;
            Module1.PROFILE_storeReferenceFile();
            checkForChanges();
        }

        /// <summary>
        /// File, Save differences: the parameters changed since the reference, as a diff file.
        /// </summary>
        private void saveDiffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = askSavePath(diffFileFilters);
            if (path != null)
                writeConfig(path, Module1.PROFILE_make_differential());
        }

        string askSavePath(Dictionary<HW, string> filters)
        {
            using (var dialog = new SaveFileDialog { Filter = filters[HardwareVersion.Current.DeviceType], RestoreDirectory = true })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        /// <summary>
        /// Writes the records that ConfigFile reads (002's FileIO through ConfigAppLayer).
        /// </summary>
        static void writeConfig(string path, ConfigFile config)
        {
            new ConfigAppLayer { dataLink = new FileIO(path) }.SetConfig(config.Raw);
        }

        /// <summary>
        /// Tools, Factory reset (shown by Alt+Ctrl+Shift+R): the default configuration of the
        /// unit's type (defaultConfigNames, in the program's folder) replaces the one being edited
        /// and is sent to the unit.
        /// </summary>
        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name;
            defaultConfigNames.TryGetValue(HardwareVersion.Current.DeviceType, out name);
            string path = Path.Combine(currentProgramsStartPath, name ?? "");
            if (name == null || !File.Exists(path))
            {
                messageBoxHelperCPP.msgBoxShow(this, "Default configuration not found: " + path, rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            loadConfig(path, "");
            bSendCFG_Click(sender, e);
        }

        /// <summary>
        /// Tools, Generate SMS: the differences, written as Save differences writes them to a
        /// temporary file, go to DiffToSMS (beside VCP.exe) with its parameter list; it deletes the
        /// file after reading it.
        /// </summary>
        private void genSMS_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            string diff = Path.GetTempFileName();
            writeConfig(diff, Module1.PROFILE_make_differential());
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DiffToSMS.exe");
            var start = new ProcessStartInfo(exe, "-f \"" + diff + "\" -l CFGList1.cfglst -d") { UseShellExecute = false };
            // Outside Windows the program runs through mono.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                start.Arguments = "\"" + exe + "\" " + start.Arguments;
                start.FileName = "mono";
            }
            Process.Start(start);
        }

        /// <summary>
        /// Shows the four profiles in their tabs: engine-on option (1828), whose custom ignition
        /// button checkForThailandMCRstatus then sets, the sleep modes it allows, the timetable
        /// flag of profile 1.
        /// </summary>
        unsafe void FORMS_reload()
        {
            for (int i = 0; i < Module1.ProfileCount; i++)
            {
                profile* p = Module1.GetProfile(i + 1);
                ComboBox box = engineBoxes[i];
                string option;
                if (engineOnOptions.TryGetValue(*((sbyte*)p + 1828), out option) && box.Items.Contains(option))
                    box.SelectedItem = option;
                else if (box.Items.Count != 0)
                    box.SelectedIndex = 0;
            }
            checkBox9.Checked = Module1.GetProfile(1)->timetableEnabled != 0;
            timetable_CheckedChanged(checkBox9, Module1.GetProfile(1), button16);
            checkForThailandMCRstatus();
            updateAllSleepItems();
            updateProfileSwitchingWarning();
            checkForChanges();
        }

        /// <summary>
        /// Firmware update progress, raised on the worker thread.
        /// </summary>
        void OnFWUProgress(object sender, FWUProgressArgs e)
        {
            SetProgressValueAsync((int)e.Progress);
        }

        /// <summary>
        /// Raised by profile 1's I/O event dialog when the number of used IO ids changes. The code
        /// names nothing in Form1 that depends on it.
        /// </summary>
        void OnIdSizeChanging(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a new instance (which reads app.settings again) and ends this one.
        /// </summary>
        void RestartApplication()
        {
            Application.Restart();
        }

        /// <summary>
        /// Offers the sleep modes that the profile's custom ignition sources (2012) and the device
        /// allow, as CustomIgnition warns: GPS speed rules out Sleep and Deep Sleep, RPM, wheel
        /// speed and CAN ignition rule out Deep Sleep; Sleep needs a device with normal sleep. The
        /// mode shown stays when it is still offered, else Disabled is chosen.
        /// </summary>
        unsafe void UpdateSleepItems(profile* p, ComboBox sleepBox)
        {
            int sources = *(short*)((byte*)p + 2012);
            bool noSleep = (sources & 256) != 0 || !HardwareVersion.Current.HasNormalSleep();
            bool noDeepSleep = (sources & (256 | 64 | 128 | 0x800)) != 0;
            int shown = sleepIdxToName.FirstOrDefault(item => item.Value == sleepBox.Text).Key;

            sleepBox.Items.Clear();
            foreach (var item in sleepIdxToName)
                if (!(item.Key == 1 && noSleep) && !(item.Key == 2 && noDeepSleep))
                    sleepBox.Items.Add(item.Value);
            setSleepEnable(sleepBox, shown);
        }

        unsafe void updateAllSleepItems()
        {
            for (int i = 0; i < Module1.ProfileCount; i++)
                UpdateSleepItems(Module1.GetProfile(i + 1), sleepBoxes[i]);
        }

        /// <summary>
        /// In Thailand MCR mode (set in the I/O event dialog) the engine turns on only by an
        /// ignition option (DIN4, power voltage or custom ignition), so "Always on" and the
        /// movement sensor leave the engine-on lists; out of it they are offered again. Mono's
        /// ComboBox raises SelectedIndexChanged while an item is removed, with SelectedItem still
        /// read from the old list, so the lists change unheard and each profile then takes the
        /// item its list shows.
        /// </summary>
        unsafe void checkForThailandMCRstatus()
        {
            engineListsChanging = true;
            foreach (ComboBox box in engineBoxes)
                foreach (string option in new[] { "Alwayson", "MovSensor" })
                    if (thailandMCRmode)
                        rmItem(box, option, "CustomIgnitionItem");
                    else
                        addItem(box, option);
            engineListsChanging = false;
            for (int i = 0; i < Module1.ProfileCount; i++)
                EngineOptionChanged(engineBoxes[i].SelectedItem, sleepBoxes[i], customIgnitionButtons[i], Module1.GetProfile(i + 1), i + 1);
        }

        /// <summary>
        /// Before Get CFG: the GPRS settings return to their defaults (TCP, no SSL, empty fields),
        /// so nothing of the previous configuration stays on screen.
        /// </summary>
        void resetSystemInfo()
        {
            foreach (TextBox box in new[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7 })
                box.Text = "";
            SSL1Enabled = SSL2Enabled = SSLClientAuthEnabled = false;
            IsTCP = true;
        }

        /// <summary>
        /// Before Send CFG: SSL without certificates on the unit leaves it unprotected.
        /// </summary>
        void updateSystemInfo()
        {
            if (SSL1Enabled || SSL2Enabled)
                warnSSL();
        }

        /// <summary>
        /// After the set time dialog. The code names no setting that depends on it.
        /// </summary>
        void updateManilaDependencies()
        {
        }

        /// <summary>
        /// After the output and I/O event dialogs. The code names no profile field that switches
        /// profiles, so there is nothing to warn about yet.
        /// </summary>
        void updateProfileSwitchingWarning()
        {
        }

        /// <summary>
        /// Before the device type changes. The code names no record order setting.
        /// </summary>
        void updateRecordOrder()
        {
        }
    }
}
