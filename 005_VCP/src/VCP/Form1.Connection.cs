using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Communication;
using FMConfiguration;
using System.IO;
using System.Resources;
using System.ComponentModel;
using VCPLibrary;
using System.Linq;

namespace VCP
{
	/// <summary>
	/// Main form of the configurator
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form, VCPLibrary.IStatusDisplay, INotifyPropertyChanged
	{
		#region INICIALIZATION_SPECIFIC
		/// <summary>
		/// Final cleanup
		/// </summary>
		private void safeClose()
		{
			// Closing errors are swallowed so the UI reset below always runs, even when the port
			// is already gone or was never opened.
			try{
				// The SIM service is cancelled before the port closes, because it talks over this
				// port.
				if(simCard != null){ simCard.Cancel(); simCard = null; }
				port.close();
			}
			catch(Exception){}
			label_SIMStatus.Text = "-----------";
			label_SIMStatus.BackColor = Color.Transparent;
			ConnectButtonText(rm.GetString("Connect"),false);
			label9.Visible = label79.Visible = false; 
			// Fields locked by the previous device's plockinfo must be re-enabled, or the next
			// device would inherit those locks.
			unlockLockedFields();
		}
		/// <summary>
		/// delegate for ConnectButtonText. needed for AsyncInvoke
		/// </summary>
		public void ConnectButtonText(string text,[MarshalAs(UnmanagedType.U1)] bool state)
		{
			// Can be called from worker threads, so the update is marshalled to the UI thread with
			// a synchronous Invoke.
			if (this.InvokeRequired) {
				connectButtonText function=new connectButtonText(ConnectButtonText);
				object[] args=new object[2];
				args[0]=text;
				args[1]=state;
				this.Invoke(function,args);
				
			} else {
				bConnect.Text=text;
				bBatteryOFF.Visible=state;
			}  
		}
		/// <summary>
		/// Remove/Add Items from comboBox depending of languages
		/// </summary>
		/// <param name="box">instance of comboBox</param>
		/// <param name="nameID">resource Id string</param>
		/// <param name="defaultNameID">resource Id default string</param>
		public void rmItem(ComboBox box, string nameId, string defaultNameId){
			string item = null;
			item = rm.GetString(nameId);
			// If the item being removed is currently shown, the default item is selected first so
			// the box is not left showing a removed value. Resource lookups depend on the current
			// UI culture.
			if(box.Text == item){
				box.SelectedItem = rm.GetString(defaultNameId);
			}
			box.Items.Remove(item);
		}
		/// <summary>
		/// Add Items to comboBox depending of languages
		/// </summary>
		/// <param name="box">instance of comboBox</param>
		/// <param name="nameID">resource Id strings</param>
		public void addItem(ComboBox box, string nameId)
		{
			string item = null;
			item = rm.GetString(nameId);
			
			// Duplicate strings are skipped, so calling this again for the same id is harmless.
			if (!box.Items.Contains(item)){
				box.Items.Add(item);
			}
		}
		/// <summary>
		/// Implemets INotifyPropertyChanged interface
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler propertyChanged = null;
			// The delegate is copied to a local so that a handler unsubscribing between the null
			// check and the call cannot cause a null dereference.
			propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(sender, e);
			}
		}
		#endregion INICIALIZATION_SPECIFIC
		#region VARIOUS_PROPERTIES
		public virtual string StatusMessage {
			get {
				return tssl_Text.Text;
			}
			set {
				UpdateStatus(value);
			}
		}
		public bool SSL1Available
		{
			get
			{
				// SSL is offered only over TCP, whatever the device reports.
				return ssl1Available && IsTCP;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ssl1Available = value;
				notifyPropertyChanged("SSL1Available");
				notifyPropertyChanged("SSL1Enabled");
			}
		}
		public bool SSL2Available
		{
			get
			{
				return ssl2Available && IsTCP;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ssl2Available = value;
				notifyPropertyChanged("SSL2Available");
				notifyPropertyChanged("SSL2Enabled");
			}
		}
		public bool SSLClientAuthAvailable
		{
			get
			{
				// Client authentication only makes sense when at least one SSL channel is enabled.
				return sslClientAuthAvailable && (SSL1Enabled || SSL2Enabled);
			}
			[param: MarshalAs(UnmanagedType.U1)]//it is generated implicitly if property is bool
			set
			{
				sslClientAuthAvailable = value;
				notifyPropertyChanged("SSLClientAuthAvailable");
				notifyPropertyChanged("SSLClientAuthEnabled");
			}
		}
		public bool ProtocolSelectionEnabled
		{
			get
			{
				// The protocol cannot be changed while either SSL channel is enabled.
				return protocolSelectionEnabled && !SSL1Enabled && !SSL2Enabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]//it is generated implicitly if property is bool
			set
			{
				protocolSelectionEnabled = value;
				notifyPropertyChanged("ProtocolSelectionEnabled");
			}
		}
		#endregion //VARIOUS_PROPERTIES
		#region VARIOUS_HELPERS
		/// <summary>
		/// Property change notification
		/// </summary>
		/// <param name="name"></param>
		void notifyPropertyChanged(string name)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		/// <summary>
		/// Notify user about warning
		/// </summary>
		/// <returns>no return</returns>
		private void warnSSL()
		{
			messageBoxHelperCPP.msgBoxShow(this,
				"Warning! Devices with enabled SSL but without\ncertificates uploaded will remain unprotected.",
				"Warning",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		/// <summary>
		/// Check if current config is different than the one loaded from disk.
		/// </summary>
		private void checkForChanges()
		{
			string text;
			text = mainFormHeadText;
			if(configFileName != ""){
				text += " - ";
				// An asterisk marks unsaved changes: any difference from the stored reference
				// profile. The title shows it only when a file name is set.
				if(Module1.PROFILE_make_differential().Raw.Any()){
					text += "*";
				}
				text += configFileName;
			}
			Text = text;
		}
		/// <summary>
		/// Convert device name to boot loader sign.
		/// </summary>
		/// <returns>bootloader sign</returns>
		private string nameToBootloaderSign()
		{
			string deviceName=null;
			string key=null;
			deviceName = "";
			key ="";

			// Reverse lookup from display name to signature key. Returns "" when no entry matches
			// the selected device type. A null dictionary value would throw here.
			foreach (string curSignKey in dictOfHWsigns.Keys) {
				dictOfHWsigns.TryGetValue(curSignKey,out deviceName);
				
				if (deviceName.Equals(cbDevType.Text)) {
					key=curSignKey;
					break;
				}
			}

			return key;
		}
		/// <summary>
		/// Handle click over SIM operator name
		/// </summary>
		private void label_SIMStatus_Click(System.Object sender,System.EventArgs e)
		{
			if(simStatusClickable){
				UpdateSIMStatus();
			}
		}
		/// <summary>
		/// Fill CF sleepmode comboboxes with names
		/// </summary>
		/// <param name="names"></param>
		private void setSleepModes(object[] names)
		{
			var comboBoxesSleep = new ComboBox[] {comboBox8,comboBox9,comboBox10,comboBox11};
			var index = 0;
			ComboBox cb = null;

			for(;index < comboBoxesSleep.Length;++index){
				cb = comboBoxesSleep[index];
				cb.Items.Clear();
				cb.Items.AddRange(names);
			}
		}
		/// <summary>
		/// Fill GSM tech comboboxes with names
		/// </summary>
		/// <param name="names"></param>
		private void setGSMmodes(object[] names)
		{
			var comoboBoxes = new ComboBox[] {comboBox_GSM_UMTS_1,comboBox_GSM_UMTS_2,comboBox_GSM_UMTS_3,comboBox_GSM_UMTS_4};
			var index = 0;
			ComboBox cb = null;

			for(;index < comoboBoxes.Length;++index){
				cb = comoboBoxes[index];
				cb.Items.Clear();
				cb.Items.AddRange(names);
			}
		}
		/// <summary>
		/// Handle click over the battery-off button: refresh the list of COM ports
		/// </summary>
		private void bBatteryOFF_Click(System.Object sender,System.EventArgs e)
		{
			cbCOMport.Items.Clear();
			cbCOMport.Items.AddRange(GetPortNames().ToArray());
			// This throws ArgumentOutOfRangeException when no COM ports are found, because index 0
			// does not exist then.
			cbCOMport.SelectedIndex=0;
		}
		/// <summary>
		/// Parse versions from an array of bytes containing all available device versions
		/// </summary>
		/// <returns>array of found versions</returns>
		private string[] GetVersions(byte[] data)
		{
			string[] result;
			string[] pieces;
			string versionsOriginal=null;
			result = null;
			pieces = null;
			versionsOriginal = Encoding.ASCII.GetString(data);
			
			pieces = versionsOriginal.Split(new char[]{'\r'});
			result = new string[1];
			// The reply needs a first line holding "VERSIONS:" and at least four CR-separated
			// pieces. The first and last pieces are skipped, so N pieces yield N-2 versions. For
			// example, "VERSIONS:\rA: 1\rB: 2\r" gives ["1","2"]. Any other reply returns a
			// one-element array holding null.
			if(pieces.Length > 3 && pieces[0].Contains("VERSIONS:"))	{
				result = new string[pieces.Length - 2];
				for(int counter = 1;counter < pieces.Length - 1;++counter){ //1 and length - 1 bacause of extra enter chars in messages
					string[] fields = pieces[counter].Split(new char[]{':'});
					// Each middle line must contain a ':'; a line without one makes fields[1] throw
					// IndexOutOfRangeException. Spaces are stripped, so "BL: 1.2" becomes "1.2".
					result[(counter-1)] = fields[1].Replace(" ","");
				}
			}
			return result;
		}
		
		#endregion VARIOUS_HELPERS
		#region FIRMWARE_UPGRADE_HELPERS
		/// <summary>
		/// Start backgroundWorker3 for firmware upgrade
		/// </summary>
		/// <param name="fromResources">Defines source of image (resource or file).</param>
		private void firmwareUpgradeWorkerStart([MarshalAs(UnmanagedType.U1)] bool fromResources, [MarshalAs(UnmanagedType.U1)] bool doShowDialog)
		{
			progressF.setCaptionText = rm.GetString("UpdatingFirmware");
			progressF.setCanBeClosed = false;
			progressF.setCancelAvailable = false;
			// FWUProgress reports percents.
			progressF.setProgressStyle = ProgressBarStyle.Continuous;
			progressF.setPacketCount = 100;
			// The worker receives fromResources as its argument. The dialog is modal, so showing
			// it blocks this handler until the worker lets it close.
			this.backgroundWorker3.RunWorkerAsync(fromResources);
			if (doShowDialog)
			{
				progressF.ShowDialog(this);
			}
		}

		#endregion FIRMWARE_UPGRADE_HELPERS
		#region INIT_DEVICE

		/// <summary>
		/// Handle a click over the "Connect"/"Disconnect" button.
		/// </summary>
		private void bConnect_Click(object sender,System.EventArgs e)
		{
			string keyServiceFWFM3600 = "00.03.43.00";
			string keyServiceFWFM5700 = "00.03.43.00";
			string keyServiceFWFM3100 = "00.02.33.00";
			string keyServiceFWFM3200 = "00.02.33.00";
			string keyServiceFWFM3300 = "00.02.33.00";
			string keyServiceFWFM4000 = "00.03.43.00";
			string keyServiceFWPro7 = "00.03.43.00";
			string keyServiceFWPro5 = "00.03.43.00";
			string keyServiceFWPro3 = "00.03.43.00";
			string keyServiceFWCBLocal = "CS.03.32.00";
			if(this.cbCOMport.SelectedIndex != -1)
			{
				try{
					if(port != null && port.isOpen)
					{ // Be sure to dispose used resources
						this.safeClose();
					}
					else
					{
						// The IMEI box is reset to the placeholder before any device answers, so a
						// stale IMEI from a previous device is never shown.
						this.textBox8.Text = "XXXXXXXXXXXXXXX";
						if(port != null)
							CLIHelpers.DisposeDisposable(port);
						port = PortFactory.ConnectToPort(cbCOMport.Text);
						
						if(port.isOpen)
						{
							FMVersion ver = null;
							try
							{
								Thread.Sleep(50);
								var pl = new ParserTextLine();
								try
								{
									// Any SSL session left from a previous connection is cancelled
									// first. Failure or no reply is ignored because a device with
									// no session may not answer.
									port.executeCommand("ssl_cancel\r\n",pl,200);
								}catch(Exception){}
								// The same parser is reused for the next command, so its state
								// from the ssl_cancel reply has to be cleared first.
								pl.reset();
								// The device must confirm that USB debug output is off, or the
								// connection is treated as failed. Debug lines would otherwise mix
								// into the version and configuration replies.
								if(!Encoding.ASCII.GetString(port.executeCommand("?USB_debug:0\r\n",pl,1000)).Contains("USB debug off"))
									throw new ApplicationException();
								// USB off command doesn't "see" the device version or BL or...just returns nothing so don't go parsing for versions from it.  Were as with usb_debug command or a command that is directed to the modem(simcard?) we don't need to switch the device.
								// maybe we didn't have time to switch device to user mode via bat cover, just give us a second to get our bearings
								Thread.Sleep(10);
								// Leftover bytes from the debug-off reply are dropped so
								// ReadVersions parses only its own answer.
								port.discardInBuffer();
								ver = this.ReadVersions();
								
								if(ver != null)
								{ //FMFW.05.33.00\F579=AMT_T1TEXAS_09031
									this.label13.Text = string.Format("0x{0:x}  0x{1:x}",ver.DeviceType,ver.BootloaderVersion);
									this.label14.Text = ver.FWVersion;
									FW_version=ver.FWVersion;
									label9.Visible = label79.Visible = false; 
								}
								else
									throw new ApplicationException();
								
								ProcessVersion(ver);
								// A wrong unit type has been reported and the port closed.
								if(!port.isOpen)
									return;
								UpdateSIMStatus();
								// Must run after UpdateSIMStatus, as the note says. Both share the
								// port and discard its input buffer, so running them interleaved
								// would mix their replies.
								processPlockInfo();	//Process plockinfo after updating sim status
							} 
							catch(Exception ex)
							{
								// Rethrowing with "throw ex" resets the stack trace. The outer
								// catch shows only the message and then closes the port.
								throw ex;
							}
						} //IsOpen
						else
							throw new ApplicationException();
						if(this.checkForFWCFGcompatibility)
						{
							string keyServiceFW;
							string[] partsKeyFW,partsFW;
							int versionDifferenceKeyServiceFW;
							string[] fwFields;
							switch(VCPLibrary.HardwareVersion.Current.DeviceType){//keyServiceFW
								case HW.FM4100ALL_BLUE:{keyServiceFW = keyServiceFWFM3100; break;}
								case HW.FM4200LOCAL_BLUE:{keyServiceFW = keyServiceFWFM3200; break;}
								case HW.FMBLUEINCA:{keyServiceFW = keyServiceFWFM3600; break;}
								case HW.FM4300LOCAL_BLUE:{keyServiceFW = keyServiceFWFM3300; break;}
								case HW.FMBLUETCO:{keyServiceFW = keyServiceFWFM4000; break;}
								case HW.FM5500ALL_GREEN:{keyServiceFW = keyServiceFWFM5700; break;}
								case HW.PRO5ALL_GREEN:{keyServiceFW = keyServiceFWPro5; break;}
								case HW.PRO3ALL_GREEN:{keyServiceFW = keyServiceFWPro3; break;}
								case HW.PRO7ALL_GREEN:{keyServiceFW = keyServiceFWPro7; break;}
								case HW.FMPROCBLocal_GREEN:{keyServiceFW = keyServiceFWCBLocal; break;}
								// Device types without a key version leave the handler here, so
								// the send, get and factory-reset buttons keep whatever enabled
								// state they had before.
								default:{return;}
							}
							partsKeyFW = keyServiceFW.Split(new char[]{'.'});
							int matchingFwVersion = 0;
							matchingFwVersion |= (Convert.ToInt32(partsKeyFW[1]) << 16);
							matchingFwVersion |= (Convert.ToInt32(partsKeyFW[2]) << 8);
							
							
							// The device firmware string must have at least three dot-separated
							// fields with numeric second and third fields, or Convert.ToInt32 or
							// the indexing throws into the outer catch. The first field (such as a
							// "CS" prefix) is never parsed.
							partsFW = FW_version.Split(new char[]{'.'});

							int actualFwVersion = 0;
							actualFwVersion |= (Convert.ToInt32(partsFW[1]) << 16);
							actualFwVersion |= (Convert.ToInt32(partsFW[2]) << 8);
							
							// Positive means the device runs newer firmware than this configurator
							// knows, and negative means older. Only an exact match leaves the
							// send, get and factory-reset controls enabled, even after the
							// automatic update dialog runs.
							versionDifferenceKeyServiceFW = actualFwVersion - matchingFwVersion ;
							if(versionDifferenceKeyServiceFW > 0)
							{
								messageBoxHelperCPP.msgBoxShow(this,"FW is newer than configurator supported version!"+"\r\n"
								                                    +"This configurator supports FW version "+keyServiceFW+"\r\n"
								                                    +"[Send CFG] and [Get CFG] buttons will be disabled."+"\r\n\r\n"
								                                    +"Update of configurator version is required!",
								                                    "Version compatibility error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							}
							else
							{
								if(versionDifferenceKeyServiceFW < 0) // FW automatic update
								{
									var autoUpdate = new AutomaticUpdate(keyServiceFW);
									autoUpdate.ShowDialog();
									
									if(autoUpdate.Result == 1)
									{
										fwFields = label14.Text.Split(new char[]{'.'});

										if (VCPLibrary.HardwareVersion.Current.IsTcoHCV())
										{
											var arr = new string[]{fwFields[1],fwFields[2]};
											// Joins the second and third fields and compares them
											// as strings, ordinal by culture, against "0312". This
											// works only while both fields are two digits; "3" and
											// "12" would give "312", which sorts after "0312".
											if (String.Join("", arr).CompareTo("0312") < 0)
											{
												var result = messageBoxHelperCPP.msgBoxShow(this,"WARNING! It is mandatory to save configuration file and upload it to the device after FW update if you are using LCV functionality.\r\n\r\nWould you like to save the configuration file?", "WARNING", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
												switch(result){
													case DialogResult.Yes: {
														// With Yes, the configuration is read and saved
														// first, and no firmware upgrade is started here.
														// With Cancel, nothing happens.
														Module1.forceSaveCFGAfterGetCFG = true;
														this.getCFG();
														break;
													}
													case DialogResult.No: {
														firmwareUpgradeWorkerStart(true, true);
														break;
													}
													default: break;
												}
											}else{
												firmwareUpgradeWorkerStart(true, true);
											}
										}else{
											firmwareUpgradeWorkerStart(true, true);
										}
									}
								}
							}
							if(versionDifferenceKeyServiceFW == 0){
								bSendCFG.Enabled = true;
								bGetCFG.Enabled = true;
								factoryResetToolStripMenuItem.Enabled = true;
							}else {
								bSendCFG.Enabled = false;
								bGetCFG.Enabled = false;
								factoryResetToolStripMenuItem.Enabled = false;
							}
						} 
						else
						{
							bSendCFG.Enabled = true;
							bGetCFG.Enabled = true;
							factoryResetToolStripMenuItem.Enabled = true;
						}
					}
				}
				catch(Exception ex)
				{
					messageBoxHelperCPP.msgBoxShow(this,ex.Message,rm.GetString("Error"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
					bConnect.Text = rm.GetString("Connect");
					bBatteryOFF.Visible = false;
					this.safeClose();
					bSendCFG.Enabled = false;
					bGetCFG.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Handle shortcut keys
		/// </summary>
		private void Form1_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Alt && e.Control && e.Shift && e.KeyCode == Keys.M)
			{
				button_LTRBF.Visible = true;
			}
			if(e.Alt && e.Control && e.Shift && e.KeyCode == Keys.R)
			{
				this.factoryResetToolStripMenuItem.Visible = true;
			}
		
			checkForChanges();
		}
		/// <summary>
		/// Handle click over TowingDetection form-button
		/// </summary>
		private void button8_Click(object sender,System.EventArgs e)
		{
			TowingDetection form=null;
			form = new TowingDetection();
			form.ShowDialog(this);
		}
		#endregion INIT_DEVICE

		#region VARIOUS_HELPERS
		/// <summary>
		/// Process version
		/// </summary>
		/// <param name="ver"></param>

		private void ProcessVersion(FMVersion ver)
		{
			VCPLibrary.HardwareVersion.Current.Detect(ver.DeviceType,ver.BootloaderVersion);
			
			if(VCPLibrary.HardwareVersion.Current.DeviceType != VCPLibrary.HW.UNKNOWN)
			{
				// Only a known device type switches the button to "Disconnect". An unknown type
				// closes the port right away.
				this.cbDevType.SelectedItem = VCPLibrary.HardwareVersion.Current.GetDeviceName();
				bConnect.Text = rm.GetString("Disconnect");
				bBatteryOFF.Visible = true;
			}
			else
			{
				port.discardInBuffer();
				this.safeClose();
				messageBoxHelperCPP.msgBoxShow(this,rm.GetString("WrongDeviceType"),rm.GetString("Info"),MessageBoxButtons.OK,MessageBoxIcon.Information);//"Wrong device type"
				this.cbDevType.SelectedIndex = 0;
			}
			// The reference profile is stored in both branches, so later checks for changes
			// compare against the state right after connecting.
			Module1.PROFILE_storeReferenceFile();
		}
		/// <summary>
		/// Read SIM status and update icon
		/// </summary>
		/// <param name="status">the status read</param>
		private void DisplaySIMStatus(VCPLibrary.SIMCard.Status status)
		{
			
			String enumName=null;
			// The resource key is "SIM" plus the enum name, so every Status value needs a matching
			// resource string or the label becomes null.
			enumName = "SIM"+status.ToString();
			label_SIMStatus.Text = this.rm.GetString(enumName);
			
			if(status == VCPLibrary.SIMCard.Status.Ready){
				toolTip.SetToolTip(this.label_SIMStatus,"");
				// Once the SIM is Ready, clicking the status no longer reruns the check; in the
				// other states a click reruns it.
				this.simStatusClickable = false;
				label_SIMStatus.BackColor = Color.LightGreen;
			}
			else{
				label_SIMStatus.BackColor = Color.Salmon;
				this.simStatusClickable = true;
			}
		}

		#endregion VARIOUS_HELPERS
		#region INIT_DEVICE_HELPERS
		/// <summary>
		/// Update SIM status (operator name) and imei
		/// </summary>
		private void UpdateSIMStatus()
		{
			string imei = null;
			port.discardInBuffer();
			imei = "";
			try{
				fmDevice.communication = port;
				imei = fmDevice.GetIMEI();	
				if(imei != null && imei.Length > 0) {
					this.textBox8.Text = imei;
				}else{
					this.textBox8.Text = "XXXXXXXXXXXXXXX";
				}
			}catch(Exception){this.textBox8.Text = "XXXXXXXXXXXXXXX";}
			port.discardInBuffer();
			// The SIM check runs only for the Pro, TCO HCV, Eco and TCO LCV families, and only
			// when the user has enabled it.
			if(VCPLibrary.HardwareVersion.Current.IsPro() || VCPLibrary.HardwareVersion.Current.IsTcoHCV() || VCPLibrary.HardwareVersion.Current.IsEco() || VCPLibrary.HardwareVersion.Current.IsTcoLCV())
			{
				if(this.checkBox_SIMstatusCheck.Checked)
				{
					if(this.simCard == null)
					{
						this.simCard = new SIMCard(this.port,this.rm,imei,this);
						this.simCard.Completed += this.SIMCardCompletedHandler;
						this.simCard.UserFeedback += this.SIMCardUserFeedbackHandler;
					}
					// Set before ServiceAsync starts, because the completion event dispatches
					// through this delegate.
					this.simCompletedHandler = new VoidFunction(this.SIMServiceCompleted);
					this.LockGUIForConfig();
					this.simStatusClickable = false;
					this.simCard.ServiceAsync();
					progressF.setCaptionText = "Checking SIM";
					progressF.setCancelAvailable = false;
					progressF.setInfoText = "";
					progressF.setProgressStyle = ProgressBarStyle.Marquee;
					progressF.setCanBeClosed = false;
					// The modal progress dialog blocks until ConnectCompleted closes it.
					progressF.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Process IP and port restrictions
		/// </summary>
		private void processPlockInfo()
		{
			string[] lockStatus; 
			string rawLockStatus;
			Dictionary<string,string> keyValues;
			byte[] data;
			ParserTextLine pl;
			char[] commaSeparator;
			commaSeparator = ",".ToCharArray();
			this.port.discardInBuffer();
			pl = new ParserTextLine();
			rawLockStatus = "";
			
			// Lock flags are reset so that a device without plockinfo, or a failed query, leaves
			// everything unlocked.
			ipLock = false;
			portLock = false;
			apnLock = false;
			
			try
			{
				this.unlockLockedFields();
				
				data = this.port.executeCommand("?plockinfo\r\n",pl,2000);
				keyValues = this.kvParser.parse(Encoding.ASCII.GetString(data));
				if(keyValues.TryGetValue("plockinfo",out rawLockStatus))
				{
					// The only accepted form is exactly five characters, i.e. three
					// comma-separated flags such as "1,0,1": IP, port, APN. Any other length is
					// ignored and nothing is locked.
					if(rawLockStatus.Length == 5)
					{
						lockStatus = rawLockStatus.Split(commaSeparator);
						if(lockStatus[0].Equals("1"))
						{
							this.textBox6.Enabled = false;
							this.textBox7.Enabled = false;
							ipLock = true;
						}
						if(lockStatus[1].Equals("1"))
						{
							this.textBox5.Enabled = false;
							this.textBox4.Enabled = false;
							portLock = true;
						}
						if(lockStatus[2].Equals("1"))
						{
							this.textBox1.Enabled = false;
							this.cbAutoAPN.Enabled = false;
							this.bAutoAPN.Enabled = false;
							apnLock = true;
						}
					}
				}
			} 
			catch (Exception)
			{
				// On failure the fields are re-enabled in the UI, but flags already set to true in
				// the try block stay true.
				this.unlockLockedFields();
			}
			this.port.discardInBuffer();
		}
        
		/// <summary>
		/// unlock/lock locked fiels and enable APN text boxes if Auto APN checkbox has been unchecked
		/// </summary>
		private void unlockLockedFields()
		{
			this.textBox6.Enabled = true;
			this.textBox7.Enabled = true;
			this.textBox5.Enabled = true;
			this.textBox4.Enabled = true;
			this.textBox1.Enabled = true;
			this.cbAutoAPN.Enabled = true;
			this.bAutoAPN.Enabled = true;
			// These overwrite the unconditional enable above: with Auto APN checked, the APN text
			// boxes stay disabled.
			this.textBox1.Enabled = (cbAutoAPN.Checked == false) ? true : false;
			this.textBox3.Enabled = (cbAutoAPN.Checked == false) ? true : false;
			this.textBox2.Enabled = (cbAutoAPN.Checked == false) ? true : false;
		}
		/// <summary>
		/// ends after operation with SIM card completed
		/// </summary>
		private void ConnectCompleted()
		{
			this.simCompletedHandler = null;
			this.UnlockGUIAfterConfig();
			this.SetStatusMessageAsync("Connected");
			if(progressF.Visible)
			{
				progressF.setCanBeClosed = true;
				progressF.Close();
			}
		}
		/// <summary>
		/// ends after SIM service completed
		/// </summary>
		private void SIMServiceCompleted()
		{
			var status = simCard.SIMStatus;
			this.DisplaySIMStatus(status);
			if(status == VCPLibrary.SIMCard.Status.Ready)
			{
				this.simCompletedHandler = new VoidFunction(this.CardLockCompleted);
				// If true is returned, completion arrives later through CardLockCompleted. If
				// false, no lock is pending, so the connection is finished here.
				if(this.simCard.LockToFMAsync(this))// blocking only operation with threads invocation - wait until lock
				{// wait for the lock complete
				}
				else
				{// end the connecton if GUI shouldn't lock because of lock switch or some other things did occur in asynchronous mode that action
					this.ConnectCompleted();
				}
			}
			else
			{
				this.ConnectCompleted();
			}
		}
		/// <summary>
		/// Ends after SIM lock operation completed.
		/// </summary>
		private void CardLockCompleted()
		{
			if(simCard.Locked)
				this.checkBox_SIMLock.Checked = true;
			// A locked SIM cannot be unlocked from the UI, so the checkbox is forced on and
			// disabled.
			this.checkBox_SIMLock.Enabled = (simCard.Locked) ? false : true;
			this.ConnectCompleted();
		}
		#endregion INIT_DEVICE_HELPERS
		#region SIM_HANDLE_HELPERS
		private void SIMCardCompletedHandler(System.Object sender,System.EventArgs e)
		{
			if(simCompletedHandler != null)
				simCompletedHandler();
		}
		private void SIMCardUserFeedbackHandler(System.Object sender, VCPLibrary.EventArgText e)
		{
			this.SetStatusMessageAsync(e.Message);
		}
		#endregion SIM_HANDLE_HELPERS

		#region SEND_AND_GET_CFG_HELPERS
		/// <summary>
		/// Handle a click over the "Send CFG" button.
		/// </summary>
		private void bSendCFG_Click(object sender,System.EventArgs e)
		{
			if(port != null && port.isOpen)
			{
				Module1.VCP_disableUnneeded(this.rm);
				this.LockGUIForConfig();
				updateSystemInfo();

				
				this.UpdateStatus("");
				progressF.setCaptionText = rm.GetString("SendingConfiguration");
				progressF.setCancelAvailable = false;
				progressF.setInfoText = rm.GetString("PleaseWait");
				progressF.setProgressStyle = ProgressBarStyle.Continuous;
				progressF.setCanBeClosed = false;
				// One extra packet is counted for the command line sent before the configuration
				// packets.
				progressF.setPacketCount = Module1.getCurrentConfig().GetPacketCount() + 1;  // +1 for command line at the beginning
				progressF.setPercents = 0;
				this.backgroundWorker1.RunWorkerAsync(true);
				progressF.ShowDialog();
			}
			else
			{ 
				this.UpdateStatus(Color.Red,rm.GetString("SendingNotStarted"));
				messageBoxHelperCPP.msgBoxShow(this,rm.GetString("SendingNotStarted"),rm.GetString("Warning"),
				MessageBoxButtons.OK,MessageBoxIcon.None);
			}
		}
		/// <summary>
		/// Handle a click over the "Send FW" button.
		/// </summary>
		private void bSendFW_Click(object sender,System.EventArgs e)
		{
			string[] fwversion = null;
			char[] separator;
			Stream myStream = null;
			if(this.port != null && port.isOpen)
			{
				separator = new char[]{'.'};
				fwversion = label14.Text.Split(separator);

				if (VCPLibrary.HardwareVersion.Current.IsTcoHCV())
				{
					var arr = new string[]{fwversion[1],fwversion[2]};
					if (String.Join("", arr).CompareTo("0312") < 0)
					{
						messageBoxHelperCPP.msgBoxShow(this,"WARNING! It is mandatory to save configuration file and upload it to the device after FW update if you are using LCV functionality.", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				openFileDialog1.Filter = firmwareFileFilters[VCPLibrary.HardwareVersion.Current.DeviceType];
				openFileDialog1.FilterIndex = 1;
				openFileDialog1.RestoreDirectory=true;
				if(openFileDialog1.ShowDialog() == DialogResult.OK) 
				{
					this.LockGUIForConfig();
					// Starts only if no firmware upgrade is already running. Otherwise the GUI
					// stays locked with no worker to unlock it.
					if(!this.backgroundWorker3.IsBusy)
					{
						//load opened image
						myStream = openFileDialog1.OpenFile();
						// The stream is opened only to make sure the file can be read, then
						// closed. The worker reads the file itself.
						myStream.Close();
						this.UpdateStatus("");
						firmwareUpgradeWorkerStart(false, true);
					}
				}
			}
		}
		
		#endregion SEND_AND_GET_CFG_HELPERS

		/// <summary>
		/// Handle a click over the set time button.
		/// </summary>
		private void button9_Click(System.Object sender, System.EventArgs e)
		{
			Form2 form=null;
			form = new Form2(Thread.CurrentThread.CurrentUICulture.Name);
			form.ShowDialog(this);
			updateManilaDependencies();
		}
		/// <summary>
		/// Handle a click over the profile 2 button.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
			OP form=null;
			Module1.profile_to_configure = 1;	
			form = new OP(Thread.CurrentThread.CurrentUICulture.Name);
			form.ShowDialog(this);
			updateProfileSwitchingWarning();
		}
		/// <summary>
		/// Validate "only digits" in port fields
		/// </summary>
		private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace (code 8) are accepted. Pasted text is not filtered.
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}
		private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}
		#region GET_AND_SEND_HELPERS
		/// <summary>										
		/// Lock the GUI during send/get configuration
		/// </summary>
		private void LockGUIForConfig()
		{
			bConnect.Enabled = false;
			button17.Enabled = false;
			bSendCFG.Enabled = false;
			bGetCFG.Enabled = false;
			bSendFW.Enabled = false;
			bBatteryOFF.Enabled = false;
			button19.Enabled = false;
			menuStrip1.Enabled = false;
			tssl_Text.Visible = true;
			button13.Enabled = false;
			button39.Enabled = false;
			button33.Enabled = false;
			button27.Enabled = false;
		}
		/// <summary>
		/// Thread-safe implementation of download configuration.
		/// </summary>
		private void getCFG()
		{
			try
			{
				if(port != null && port.isOpen)
				{
					this.resetSystemInfo();
					this.LockGUIForConfig();
					this.UpdateStatus("");
					progressF.setCaptionText = rm.GetString("ReceivingConfiguration");
					progressF.setCancelAvailable = false;
					progressF.setInfoText = rm.GetString("PleaseWait");
					progressF.setProgressStyle = ProgressBarStyle.Continuous;
					progressF.setCanBeClosed = false;
					progressF.setPacketCount = Module1.getCurrentConfig().GetPacketCount() + 1;  // +1 for command line at the beginning
					progressF.setPercents = 0;
					this.backgroundWorker2.RunWorkerAsync(true);
					progressF.ShowDialog();
				}
			} 
			catch (Exception ex)
			{
				this.port.discardInBuffer();
				// After a failure the worker still runs with false, which goes through its
				// completion path. If the worker is already busy, this call throws again.
				this.backgroundWorker2.RunWorkerAsync(false);
				messageBoxHelperCPP.msgBoxShow(this,ex.Message,"Exception",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Handle a click over the "Get CFG" button.
		/// </summary>
		private void bGetCFG_Click(System.Object sender, System.EventArgs e)
		{
			getCFG();
		}
		#endregion GET_AND_SEND_HELPERS

		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Enables/Disables the timetable form button
		/// </summary>
		/// <param name="timetable">checkbox</param>
		/// <param name="prof">profile</param>
		/// <param name="button">form button</param>
		unsafe private void timetable_CheckedChanged(CheckBox timetable, profile *prof, Button button)
		{
			if(timetable.Checked)
			{
				// prof must point to a live profile structure. The flag is stored as 1 or 0, not
				// as a bool.
				prof->timetableEnabled = 1;
				button.Enabled = true;
			}
			else
			{
				prof->timetableEnabled = 0;
				button.Enabled = false;
			}
		}

	}
}
