/*
 * Sets up the main window. It reads the language and SIM-check setting from app.settings next to
 * the executable, or writes that file with defaults if it cannot be read. It then sets the UI
 * culture and shares one resource manager with IO_id and AppStyle. Next it fills tables keyed by
 * hardware model (file-dialog filters, default configuration and firmware file names) and tables
 * that map indexes to localized text. Last, it builds the controls and binds them to the form's
 * own properties. If any step throws, the half-built form is disposed and the exception still
 * reaches the caller.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Threading;
using Communication;
using FMConfiguration;
using VCPLibrary;

namespace VCP
{
    public partial class Form1 : Form, IStatusDisplay, INotifyPropertyChanged
    {
        public Form1()
        {
            string configFileText, firmwareText;
            String[] allDeviceNames;
            String diffFileText = null;
            StreamWriter settingsFile = null;
            StreamReader myReadStream = null;
            bool dispose = false;

			allDeviceNames = null;
            
			// This try has no catch, only a finally, so a failure anywhere below leaves the
			// constructor with its exception after cleanup.
			try
			{
				// Get the path to the current program
                currentProgramsStartPath = AppDomain.CurrentDomain.BaseDirectory;

                // Check if the .settings file exists
                try
                {
                    // Any failure to open or read the file, such as a missing file or denied
                    // access, drops into the catch, which overwrites the file with defaults. Line
                    // one holds the language code and line two the SIM check mode.
                    myReadStream = new StreamReader(currentProgramsStartPath + "\\app.settings");
                    // Now the .settings file should exist, but just as a safety measure we go inside the try statement and try to read from the file
                    language = myReadStream.ReadLine();
                    simLockCheck = myReadStream.ReadLine();
                    // A file with only one line returns null on the second read, so only the SIM
                    // check falls back to its default and the stored language is kept.
                    if (simLockCheck == null)
                    {
                        simLockCheck = "no_sim_check";
                    }
                    myReadStream.Close();
        
                }
                catch (Exception)
                {
                    // If the .settings file cannot be read, create it with the default values
                    settingsFile = new StreamWriter(currentProgramsStartPath + "\\app.settings");
                    settingsFile.WriteLine("en");
                    settingsFile.WriteLine("no_sim_check");
                    settingsFile.Close();
                    language = "en";
                    simLockCheck = "no_sim_check";
                }
                
                // This must come before any rm.GetString call, because GetString without a culture
                // argument uses CurrentUICulture. The language text must be a valid culture name
                // such as "en", or this constructor throws and the form is disposed.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                // Get the language resource manager and set it
                rm = new ResourceManager("VCP.Messages", this.GetType().Assembly);
                // Handing the same manager to IO_id and AppStyle makes their text follow the same
                // language.
                IO_id.RM = rm;
                AppStyle.setResourceManager(rm);
                AppStyleS.AppIcon = AppStyle.getIcon();

            	// Get the device names from the localization
            	allDeviceNames = AppStyle.getDeviceNames();
            	
            	// The localized array is read at indexes 0, 8, 1, 2, 4 and 3, so it needs at least
            	// nine entries. Indexes 5 to 7 are not read here.
            	HardwareVersion.SetDeviceName(HW.ECO_4, allDeviceNames[0]);
            	HardwareVersion.SetDeviceName(HW.ECO_4S, allDeviceNames[8]);
            	HardwareVersion.SetDeviceName(HW.PRO_4, allDeviceNames[1]);
                HardwareVersion.SetDeviceName(HW.LCV_4, allDeviceNames[2]);
                HardwareVersion.SetDeviceName(HW.TCO_4, allDeviceNames[4]);
                HardwareVersion.SetDeviceName(HW.PLUG_4, allDeviceNames[3]);

				configFileText = rm.GetString("ConfigurationFile");
                diffFileText = rm.GetString("DiffFile");
                firmwareText = rm.GetString("Firmware");

            	// Each entry uses the FileDialog "description|pattern" form. For example, with
            	// "Configuration file" and a device name "Eco4" the entry becomes "Configuration
            	// file Eco4 (*.fe4c)|*.fe4c".
            	configFileFilters.Add(HW.ECO_4, configFileText + " " + HardwareVersion.GetDeviceName(HW.ECO_4) + " (*.fe4c)|*.fe4c");
                configFileFilters.Add(HW.ECO_4S, configFileText + " " + HardwareVersion.GetDeviceName(HW.ECO_4S) + " (*.fk4c)|*.fk4c");
                configFileFilters.Add(HW.PRO_4, configFileText + " " + HardwareVersion.GetDeviceName(HW.PRO_4) + " (*.fp4c)|*.fp4c");
                configFileFilters.Add(HW.LCV_4, configFileText + " " + HardwareVersion.GetDeviceName(HW.LCV_4) + " (*.ft4c)|*.ft4c");
                configFileFilters.Add(HW.TCO_4, configFileText + " " + HardwareVersion.GetDeviceName(HW.TCO_4) + " (*.fl4c)|*.fl4c");
                // Each default name carries the same extension as that model's configuration
                // filter, for example .fe4c for ECO_4.
                defaultConfigNames.Add(HW.ECO_4, "Default_Eco4.fe4c");
                defaultConfigNames.Add(HW.ECO_4S, "Default_Eco4s.fk4c");
                defaultConfigNames.Add(HW.PRO_4, "Default_Pro4.fp4c");
                defaultConfigNames.Add(HW.LCV_4, "Default_Hcv.ft4c");
                defaultConfigNames.Add(HW.TCO_4, "Default_Lcv.fl4c");
                defaultConfigNames.Add(HW.PLUG_4, "Default_Plug4.fo4c");

                diffFileFilters.Add(HW.ECO_4, diffFileText + " " + HardwareVersion.GetDeviceName(HW.ECO_4) + " (*.fe4d)|*.fe4d");
                diffFileFilters.Add(HW.ECO_4S, diffFileText + " " + HardwareVersion.GetDeviceName(HW.ECO_4S) + " (*.fk4d)|*.fk4d");
                diffFileFilters.Add(HW.PRO_4, diffFileText + " " + HardwareVersion.GetDeviceName(HW.PRO_4) + " (*.fp4d)|*.fp4d");
                diffFileFilters.Add(HW.LCV_4, diffFileText + " " + HardwareVersion.GetDeviceName(HW.LCV_4) + " (*.ft4d)|*.ft4d");
                diffFileFilters.Add(HW.TCO_4, diffFileText + " " + HardwareVersion.GetDeviceName(HW.TCO_4) + " (*.fl4d)|*.fl4d");

                // Firmware filters carry no device name, unlike the configuration and diff
                // filters.
                firmwareFileFilters.Add(HW.ECO_4, firmwareText + " (*.efwe4)|*.efwe4");
                firmwareFileFilters.Add(HW.ECO_4S, firmwareText + " (*.efwk4)|*.efwk4");
                firmwareFileFilters.Add(HW.PRO_4, firmwareText + " (*.efwp4)|*.efwp4");
                firmwareFileFilters.Add(HW.LCV_4, firmwareText + " (*.efwt4)|*.efwt4");
                firmwareFileFilters.Add(HW.TCO_4, firmwareText + " (*.efwl4)|*.efwl4");

                // These lines give PLUG_4 an entry in all three filter tables, so each of the six
                // models is covered.
                configFileFilters.Add(HW.PLUG_4, configFileText + " " + HardwareVersion.GetDeviceName(HW.PLUG_4) + " (*.fo4c)|*.fo4c");
                diffFileFilters.Add(HW.PLUG_4, diffFileText + " " + HardwareVersion.GetDeviceName(HW.PLUG_4) + " (*.fo4d)|*.fo4d");
                firmwareFileFilters.Add(HW.PLUG_4, firmwareText + " (*.efwo4)|*.efwo4");

                firmwareNames.Add(HW.ECO_4, "FMEco4.efwe4");
                firmwareNames.Add(HW.PRO_4, "FMPro4.efwp4");
                firmwareNames.Add(HW.LCV_4, "FMTco4_HCV.efwt4");
                firmwareNames.Add(HW.PLUG_4, "FMPlug4.efwo4");
                firmwareNames.Add(HW.TCO_4, "FMTco4_LCV.efwl4");
                firmwareNames.Add(HW.ECO_4S, "FMEco4S.efwk4");

                // The numeric keys are indexes that map to localized labels: 0 to 4 here, 0 to 3
                // for sleep modes and 0 to 2 for GSM modes.
                engineOnOptions.Add(0, rm.GetString("Alwayson"));
                engineOnOptions.Add(1, rm.GetString("Ignition(DIN4)"));
                engineOnOptions.Add(2, rm.GetString("MovSensor"));
                engineOnOptions.Add(3, rm.GetString("PowerVoltage"));
				engineOnOptions.Add(4, rm.GetString("CustomIgnitionItem"));

                sleepIdxToName.Add(0, rm.GetString("Disabled"));
                sleepIdxToName.Add(1, rm.GetString("Sleep"));
                sleepIdxToName.Add(2, rm.GetString("Deepsleep"));
                sleepIdxToName.Add(3, rm.GetString("ConfigurableSleep"));

                gsmModeIdxToName.Add(0, rm.GetString("GSM_Auto"));
                gsmModeIdxToName.Add(1, rm.GetString("GSM_2G"));
                gsmModeIdxToName.Add(2, rm.GetString("GSM_3G"));

                // This must run before the bindings below, because it creates the controls they
                // attach to.
                InitializeComponent();
                
                #region Data bindings

                // With OnPropertyChanged, each click writes straight into the form property
                // instead of waiting for validation. The Enabled bindings use the default mode and
                // only follow the form's PropertyChanged notifications.
                checkBox_SSL1.DataBindings.Add("Checked", this, "SSL1Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_SSL1.DataBindings.Add("Enabled", this, "SSL1Available");

                checkBox_SSL2.DataBindings.Add("Checked", this, "SSL2Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_SSL2.DataBindings.Add("Enabled", this, "SSL2Available");

                cbClientAuth.DataBindings.Add("Checked", this, "SSLClientAuthEnabled", false, DataSourceUpdateMode.OnPropertyChanged);
                cbClientAuth.DataBindings.Add("Enabled", this, "SSLClientAuthAvailable");

                // The two radio buttons are bound to separate properties, so IsTCP and IsUDP each
                // set their own button.
                radioButton1.DataBindings.Add("Checked", this, "IsTCP", false, DataSourceUpdateMode.OnPropertyChanged);
                radioButton2.DataBindings.Add("Checked", this, "IsUDP", false, DataSourceUpdateMode.OnPropertyChanged);

                // A single property enables or disables the whole protocol panel, including both
                // radio buttons.
                tableLayoutPanel_Protocol.DataBindings.Add("Enabled", this, "ProtocolSelectionEnabled");

                #endregion
                
                // This is reached only when every step above has succeeded, which stops the
                // finally block from disposing a finished form.
                dispose = true;
			}
			finally
			{
				// On failure this releases the form's resources before the exception moves up to
				// the caller.
				if(!dispose)
				{
					base.Dispose(true);
				}
			}
        }

        /// <summary>
        /// Releases the components container only if it exists. The null check avoids an exception
        /// when no container was ever created.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
