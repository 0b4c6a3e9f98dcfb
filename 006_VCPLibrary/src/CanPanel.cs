/*
 * Lets a user choose the interface for each of two CAN ports and, when either port is LCV or HCV,
 * a manufacturer and a group. Those choices decide which channels and IOs apply. A change on one
 * CanConfig row goes through updateCAN, which stores it in the CAN model and the LCV object and
 * then rebuilds the other row's choices, since each port's list depends on the other port's
 * interface. The manufacturer and group combo boxes feed updateChannels, which looks up the
 * channel array in a shared LCVIOMap and may let both ports take LCV. The public properties read
 * the resulting state back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VCPLibrary
{
	public class CanPanel : UserControl
	{
		private IContainer components = null;
		private TableLayoutPanel tableLayoutPanel1;
		private CanConfig canConfig1;
		private CanConfig canConfig2;
		private TableLayoutPanel tlLCVParams;
		private ComboBox cbxLCVMajor;
		private ComboBox cbxLCVMinor;
		private Button btLCVSelect;

		/// <summary>
		/// Labels given to the LCV row when the selected LCV entry offers more than one channel;
		/// read each time updateChannels runs.
		/// </summary>
		public string[] CANChannelNames { get; set; }

		/// <summary>
		/// Wizard mode limits every port's choices to FMS, LCV, TACHO and HCV, because
		/// getCompatible always intersects with the view mode's list.
		/// </summary>
		private readonly CAN can = new CAN(CAN.ViewMode.Wizard);
		private readonly LCV lcv = new LCV();
		private readonly HardwareVersion hardwareVersion = new HardwareVersion();

		public CanPanel()
		{
			InitializeComponent();
			// lcv holds this same object, which the DeviceType setter updates, so later device
			// changes reach it without another assignment.
			lcv.HardwareVersion = hardwareVersion;

			canConfig1.PropertyChanged += CanConfig_PropertyChanged;
			canConfig2.PropertyChanged += CanConfig_PropertyChanged;

			// Both ports count as not LCV in lcv until a row reports a SelectedInterface change.
			lcv.SetCANInterface(CanPort.CAN1, LCVInterface.NotLCV);
			lcv.SetCANInterface(CanPort.CAN2, LCVInterface.NotLCV);
		}

		public Func<CanInterface, string> CanToString
		{
			get { return canConfig1.CanToString; }
			// Both rows share one formatter, so the getter reads it from the first row only.
			set
			{
				canConfig1.CanToString = value;
				canConfig2.CanToString = value;
			}
		}

		public List<int> LCVIOs
		{
			get
			{
				// The lookup key is the upper-cased manufacturer text followed by the group number
				// in decimal: manufacturer "ab" with group 3 gives "AB3". updateChannels builds
				// the same key.
				var major = cbxLCVMajor.Text;
				var minor = lcv.GetGroupByName(cbxLCVMinor.Text);
				return lcvMap.GetSupportedIOs(major.ToUpper() + minor, Can1Channel, Can2Channel).ToList();
			}
		}

		/// <summary>
		/// Loaded once and shared by every CanPanel instance.
		/// </summary>
		private static readonly LCVIOMap lcvMap = LCVIOMap.Load();

		public ILCVSelector LCVSelector { get; set; }

		public HW DeviceType
		{
			get { return can.DeviceType; }
			set
			{
				// Both rows are refreshed because the hardware decides which interfaces each port
				// may offer, and the LCV row's visibility is worked out again as well.
				can.DeviceType = value;
				hardwareVersion.DeviceType = value;
				updateCAN(canConfig1);
				updateCAN(canConfig2);
			}
		}

		private CanInterface changeHCVToLCV(CanInterface iface)
		{
			return (iface == CanInterface.HCV) ? CanInterface.LCV : iface;
		}

		public CanInterface Can1Interface { get { return canConfig1.SelectedInterface; } }
		public CanInterface Can2Interface { get { return canConfig2.SelectedInterface; } }

		private bool isLCV(CanInterface iface)
		{
			return iface == CanInterface.LCV || iface == CanInterface.HCV;
		}

		/// <summary>
		/// A port that is neither LCV nor HCV reports 0, whatever the combo box shows.
		/// </summary>
		private int getLCVMajor(CanInterface iface)
		{
			return isLCV(iface) ? LCV.GetManufByName(cbxLCVMajor.Text) : 0;
		}

		/// <summary>
		/// As with the manufacturer, a non-LCV port reports group 0.
		/// </summary>
		private int getLCVMinor(CanInterface iface)
		{
			return isLCV(iface) ? lcv.GetGroupByName(cbxLCVMinor.Text) : 0;
		}

		public int Can1Speed { get { return canConfig1.CanSpeed; } }
		public int Can2Speed { get { return canConfig2.CanSpeed; } }
		/// <summary>
		/// When CAN2 has a channel chosen, CAN1 takes the other of channels 1 and 2: with channels
		/// {1, 2} and CAN2 on index 0, CAN2 maps to 1, so CAN1 gets 2. Otherwise CAN1's own chosen
		/// index maps through channels, falling back to the first entry, or to 0 when no lookup has
		/// run or the lookup found nothing.
		/// </summary>
		public int Can1Channel
		{
			get
			{
				if (canConfig2.Channel != null && channels != null)
				{
					return (channels[(int)canConfig2.Channel] != 1) ? 1 : 2;
				}
				return (canConfig1.Channel != null && channels != null)
					? channels[(int)canConfig1.Channel]
					: ((channels == null || channels.Length == 0) ? 0 : channels[0]);
			}
		}
		/// <summary>
		/// Mirror of Can1Channel, with the roles of the two rows swapped.
		/// </summary>
		public int Can2Channel
		{
			get
			{
				if (canConfig1.Channel != null && channels != null)
				{
					return (channels[(int)canConfig1.Channel] != 1) ? 1 : 2;
				}
				return (canConfig2.Channel != null && channels != null)
					? channels[(int)canConfig2.Channel]
					: ((channels == null || channels.Length == 0) ? 0 : channels[0]);
			}
		}
		public bool Can1HFRC { get { return canConfig1.HFRC; } }
		public bool Can2HFRC { get { return canConfig2.HFRC; } }
		public bool Can1Active { get { return canConfig1.Active; } }
		public bool Can2Active { get { return canConfig2.Active; } }
		public bool Can1AutoBaud { get { return canConfig1.Autobaud; } }
		public bool Can2AutoBaud { get { return canConfig2.Autobaud; } }
		public int Can1LCVMajor { get { return getLCVMajor(Can1Interface); } }
		public int Can2LCVMajor { get { return getLCVMajor(Can2Interface); } }
		public int Can1LCVMinor { get { return getLCVMinor(Can1Interface); } }
		public int Can2LCVMinor { get { return getLCVMinor(Can2Interface); } }

		private LCVInterface canToLCV(CanInterface iface)
		{
			switch (iface)
			{
				case CanInterface.LCV: return LCVInterface.LCV;
				case CanInterface.HCV: return LCVInterface.HCV;
				default: return LCVInterface.NotLCV;
			}
		}

		/// <summary>
		/// Only the sender's interface is written to the model and to lcv, and then the other row's
		/// list is rebuilt from it; the sender's own list stays as it was.
		/// </summary>
		private void updateCAN(CanConfig sender)
		{
			if (sender == canConfig1)
			{
				var iface = canConfig1.SelectedInterface;
				can.CAN1Interface = iface;
				lcv.SetCANInterface(CanPort.CAN1, canToLCV(iface));
				canConfig2.AvailableInterfaces = can.Can2Interfaces;
			}
			else
			{
				var iface = canConfig2.SelectedInterface;
				can.CAN2Interface = iface;
				lcv.SetCANInterface(CanPort.CAN2, canToLCV(iface));
				canConfig1.AvailableInterfaces = can.Can1Interfaces;
			}

			// Either port on LCV or HCV is enough to show the LCV row.
			if (new[] { canConfig1, canConfig2 }.Any(cfg => (cfg.SelectedInterface == CanInterface.LCV || cfg.SelectedInterface == CanInterface.HCV)))
			{
				// Items.Clear drops the selection, so the old text is saved first and restored if
				// the new manufacturer list still holds it. Setting the selection again raises
				// cbxLCVMajor_SelectedIndexChanged, which refills the groups and recomputes
				// channels.
				var oldSel = cbxLCVMajor.Text;
				cbxLCVMajor.Items.Clear();
				cbxLCVMajor.Items.AddRange(lcv.Manufacturers);
				if (lcv.Manufacturers.Contains(oldSel))
				{
					cbxLCVMajor.SelectedItem = oldSel;
				}
				else if (cbxLCVMajor.Items.Count > 0)
				{
					cbxLCVMajor.SelectedIndex = 0;
				}
				lcv.SetCANManufacturer(cbxLCVMajor.Text);
				cbxLCVMajor.Visible = true;
				cbxLCVMinor.Visible = true;
				btLCVSelect.Visible = true;
			}
			else
			{
				cbxLCVMajor.Visible = false;
				cbxLCVMinor.Visible = false;
				btLCVSelect.Visible = false;
			}
		}

		private void CanConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only interface changes are handled here; other CanConfig values are read on demand
			// through the panel's properties.
			if (e.PropertyName == "SelectedInterface")
			{
				updateCAN((CanConfig)sender);
			}
		}

		/// <summary>
		/// Stays null until updateChannels first runs; each entry maps a row's chosen channel index
		/// to a channel number.
		/// </summary>
		private int[] channels = null;
		private void updateChannels()
		{
			var major = cbxLCVMajor.Text;
			int minor = lcv.GetGroupByName(cbxLCVMinor.Text);
			channels = lcvMap.GetChannelsAvailable(major.ToUpper() + minor);
			// With more than one channel, the LCV row (CAN1 checked first) gets the channel labels
			// and the other row gets none. Can2Channels lets getCompatible offer LCV on both
			// ports.
			if (channels.Length > 1)
			{
				can.Can2Channels = true;

				if (canConfig1.SelectedInterface == CanInterface.LCV)
				{
					canConfig1.ChannelsAvailable = CANChannelNames;
					canConfig2.ChannelsAvailable = null;
				}
				else if (canConfig2.SelectedInterface == CanInterface.LCV)
				{
					canConfig2.ChannelsAvailable = CANChannelNames;
					canConfig1.ChannelsAvailable = null;
				}
			}
			else
			{
				can.Can2Channels = false;
				canConfig1.ChannelsAvailable = null;
				canConfig2.ChannelsAvailable = null;
			}

			// The lists are rebuilt only after Can2Channels is set, since getCompatible reads it.
			// Each port's list comes from the other port's stored interface, and the model then
			// takes each row's current selection.
			canConfig2.AvailableInterfaces = can.Can2Interfaces;
			can.CAN2Interface = canConfig2.SelectedInterface;
			canConfig1.AvailableInterfaces = can.Can1Interfaces;
			can.CAN1Interface = canConfig1.SelectedInterface;
		}

		private void CanPanel_Load(object sender, EventArgs e)
		{
			// Both interfaces are stored before either list is built, because each list depends on
			// the other port's interface.
			can.CAN1Interface = canConfig1.SelectedInterface;
			can.CAN2Interface = canConfig2.SelectedInterface;
			canConfig1.AvailableInterfaces = can.Can1Interfaces;
			canConfig2.AvailableInterfaces = can.Can2Interfaces;
		}

		private void cbxLCVMajor_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Check whether the selection was actually cleared, as this
			// event can happen nonetheless.
			if (cbxLCVMajor.Text == "")
			{
				return;
			}

			lcv.SetCANManufacturer(cbxLCVMajor.Text);
			// The previous group is kept when the new manufacturer has it, else the first group is
			// chosen. This selection change runs cbxLCVMinor_SelectedIndexChanged before
			// updateChannels runs again below.
			var oldGroup = cbxLCVMinor.Text;
			cbxLCVMinor.Items.Clear();
			cbxLCVMinor.Items.AddRange(lcv.Groups);
			if (lcv.Groups.Contains(oldGroup))
			{
				cbxLCVMinor.SelectedItem = oldGroup;
			}
			else
			{
				cbxLCVMinor.SelectedIndex = 0;
			}

			updateChannels();
		}

		private void cbxLCVMinor_SelectedIndexChanged(object sender, EventArgs e)
		{
			// lcv learns the new group before updateChannels builds the lookup key from it.
			lcv.SetGroupName(cbxLCVMinor.Text);
			updateChannels();
		}

		private void btLCVSelect_Click(object sender, EventArgs e)
		{
			if (LCVSelector != null && DialogResult.OK == LCVSelector.ShowDialog(lcv))
			{
				// FindString picks the first item that starts with the returned text, or gives -1,
				// which clears the selection. The manufacturer is set first because its handler
				// refills the group list that the second lookup searches.
				cbxLCVMajor.SelectedIndex = cbxLCVMajor.FindString(LCVSelector.Manufacturer);
				cbxLCVMinor.SelectedIndex = cbxLCVMinor.FindString(LCVSelector.Protocol);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.canConfig1 = new CanConfig();
			this.canConfig2 = new CanConfig();
			this.tlLCVParams = new TableLayoutPanel();
			this.cbxLCVMajor = new ComboBox();
			this.cbxLCVMinor = new ComboBox();
			this.btLCVSelect = new Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.tlLCVParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.canConfig1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.canConfig2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tlLCVParams, 0, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(341, 93);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// canConfig1
			// 
			this.canConfig1.AutoSize = true;
			this.canConfig1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.canConfig1.AvailableInterfaces = null;
			this.canConfig1.CanName = "CAN1";
			this.canConfig1.CanSpeed = 250;
			this.canConfig1.CanToString = null;
			this.canConfig1.ChannelsAvailable = null;
			this.canConfig1.Location = new System.Drawing.Point(3, 3);
			this.canConfig1.Name = "canConfig1";
			this.canConfig1.Size = new System.Drawing.Size(60, 23);
			this.canConfig1.TabIndex = 0;
			// 
			// canConfig2
			// 
			this.canConfig2.AutoSize = true;
			this.canConfig2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.canConfig2.AvailableInterfaces = null;
			this.canConfig2.CanName = "CAN2";
			this.canConfig2.CanSpeed = 250;
			this.canConfig2.CanToString = null;
			this.canConfig2.ChannelsAvailable = null;
			this.canConfig2.Location = new System.Drawing.Point(3, 32);
			this.canConfig2.Name = "canConfig2";
			this.canConfig2.Size = new System.Drawing.Size(60, 23);
			this.canConfig2.TabIndex = 1;
			// 
			// tlLCVParams
			// 
			this.tlLCVParams.AutoSize = true;
			this.tlLCVParams.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlLCVParams.ColumnCount = 3;
			this.tlLCVParams.ColumnStyles.Add(new ColumnStyle());
			this.tlLCVParams.ColumnStyles.Add(new ColumnStyle());
			this.tlLCVParams.ColumnStyles.Add(new ColumnStyle());
			this.tlLCVParams.Controls.Add(this.cbxLCVMajor, 0, 0);
			this.tlLCVParams.Controls.Add(this.cbxLCVMinor, 2, 0);
			this.tlLCVParams.Controls.Add(this.btLCVSelect, 1, 0);
			this.tlLCVParams.Location = new System.Drawing.Point(3, 61);
			this.tlLCVParams.Name = "tlLCVParams";
			this.tlLCVParams.RowCount = 1;
			this.tlLCVParams.RowStyles.Add(new RowStyle());
			this.tlLCVParams.Size = new System.Drawing.Size(335, 29);
			this.tlLCVParams.TabIndex = 2;
			// 
			// cbxLCVMajor
			// 
			this.cbxLCVMajor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxLCVMajor.FormattingEnabled = true;
			this.cbxLCVMajor.Location = new System.Drawing.Point(3, 3);
			this.cbxLCVMajor.Name = "cbxLCVMajor";
			this.cbxLCVMajor.Size = new System.Drawing.Size(121, 21);
			this.cbxLCVMajor.TabIndex = 0;
			this.cbxLCVMajor.Visible = false;
			this.cbxLCVMajor.SelectedIndexChanged += new EventHandler(this.cbxLCVMajor_SelectedIndexChanged);
			// 
			// cbxLCVMinor
			// 
			this.cbxLCVMinor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxLCVMinor.FormattingEnabled = true;
			this.cbxLCVMinor.Location = new System.Drawing.Point(211, 3);
			this.cbxLCVMinor.Name = "cbxLCVMinor";
			this.cbxLCVMinor.Size = new System.Drawing.Size(121, 21);
			this.cbxLCVMinor.TabIndex = 1;
			this.cbxLCVMinor.Visible = false;
			this.cbxLCVMinor.SelectedIndexChanged += new EventHandler(this.cbxLCVMinor_SelectedIndexChanged);
			// 
			// btLCVSelect
			// 
			this.btLCVSelect.Location = new System.Drawing.Point(130, 3);
			this.btLCVSelect.Name = "btLCVSelect";
			this.btLCVSelect.Size = new System.Drawing.Size(75, 23);
			this.btLCVSelect.TabIndex = 2;
			this.btLCVSelect.Text = "?";
			this.btLCVSelect.UseVisualStyleBackColor = true;
			this.btLCVSelect.Visible = false;
			this.btLCVSelect.Click += new EventHandler(this.btLCVSelect_Click);
			// 
			// CanPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CanPanel";
			this.Size = new System.Drawing.Size(341, 93);
			this.Load += new EventHandler(this.CanPanel_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tlLCVParams.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Works out which interfaces each CAN port may offer, from the device type, the view mode, the
	/// other port's interface and whether the LCV entry has two channels.
	/// </summary>
	public class CAN
	{
		public enum ViewMode { Normal, Wizard }
		private readonly ViewMode viewMode;
		public CAN(ViewMode viewMode)
		{
			this.viewMode = viewMode;
		}

		public HW DeviceType { get; set; }
		public CanInterface CAN1Interface { get; set; }
		public CanInterface CAN2Interface { get; set; }
		public bool Can2Channels { get; set; }

		/// <summary>
		/// Each port's list depends on the other port's interface, so CAN1's list is computed from
		/// CAN2Interface.
		/// </summary>
		public List<CanInterface> Can1Interfaces
		{
			get { return getCompatible(CAN2Interface); }
		}

		public List<CanInterface> Can2Interfaces
		{
			get { return getCompatible(CAN1Interface); }
		}

		/// <summary>
		/// Pairs a key (an interface, a hardware group or a view mode) with the interfaces it
		/// allows. A key that FirstOrDefault does not find yields the default struct, whose
		/// Compatible is null.
		/// </summary>
		private struct Compatibility<K>
		{
			public readonly K Interface;
			public readonly CanInterface[] Compatible;
			public Compatibility(K iface, CanInterface[] compat)
			{
				Interface = iface;
				Compatible = compat;
			}
		}
		/// <summary>
		/// For an interface on one port, lists the interfaces the other port may use alongside it.
		/// </summary>
		private static Compatibility<CanInterface>[] compatibility = new Compatibility<CanInterface>[]
		{
			new Compatibility<CanInterface>(CanInterface.FMS, new CanInterface[]
			{
				CanInterface.TACHO,
				CanInterface.TRAILERS,
			}),
			new Compatibility<CanInterface>(CanInterface.LCV, new CanInterface[]
			{
				CanInterface.TACHO,
				CanInterface.MOBILEYE,
				CanInterface.TRAILERS,
				CanInterface.OBD,
			}),
			new Compatibility<CanInterface>(CanInterface.OBD, new CanInterface[]
			{
				CanInterface.TACHO,
				CanInterface.TRAILERS,
				CanInterface.LCV,
			}),
			new Compatibility<CanInterface>(CanInterface.TACHO, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.LCV,
				CanInterface.OBD,
				CanInterface.MOBILEYE,
				CanInterface.TRAILERS,
				CanInterface.HCV
			}),
			new Compatibility<CanInterface>(CanInterface.DXP, new CanInterface[]
			{
				CanInterface.MOBILEYE,
			}),
			new Compatibility<CanInterface>(CanInterface.MOBILEYE, new CanInterface[]
			{
				CanInterface.LCV,
				CanInterface.TACHO,
				CanInterface.DXP,
				CanInterface.TRAILERS,
				CanInterface.HCV,
			}),
			new Compatibility<CanInterface>(CanInterface.TRAILERS, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.LCV,
				CanInterface.OBD,
				CanInterface.TACHO,
				CanInterface.MOBILEYE,
				CanInterface.HCV,
			}),
			new Compatibility<CanInterface>(CanInterface.HCV, new CanInterface[]
			{
				CanInterface.TACHO,
				CanInterface.MOBILEYE,
				CanInterface.TRAILERS,
			}),
		};

		/// <summary>
		/// Interfaces each hardware family supports; a device type in no group gets an empty list.
		/// </summary>
		private static Compatibility<HW[]>[] supportedBy = new Compatibility<HW[]>[]
		{
			new Compatibility<HW[]>(new HW[] { HW.Pro4, HW.Pro4BT }, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.HCV,
				CanInterface.OBD,
				CanInterface.DXP,
				CanInterface.MOBILEYE,
			}),
			new Compatibility<HW[]>(new HW[] { HW.Tco4LCV, HW.Tco4LCVBT }, new CanInterface[]
			{
				CanInterface.LCV,
				CanInterface.OBD,
				CanInterface.DXP,
				CanInterface.MOBILEYE,
			}),
			new Compatibility<HW[]>(new HW[] { HW.Tco4HCV, HW.Tco4HCVBT }, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.LCV,
				CanInterface.OBD,
				CanInterface.TACHO,
				CanInterface.DXP,
				CanInterface.HCV,
				CanInterface.MOBILEYE,
				CanInterface.TRAILERS,
			}),
		};

		private static Compatibility<ViewMode>[] viewModeCompat = new Compatibility<ViewMode>[]
		{
			new Compatibility<ViewMode>(ViewMode.Normal, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.LCV,
				CanInterface.OBD,
				CanInterface.TACHO,
				CanInterface.DXP,
				CanInterface.HCV,
				CanInterface.MOBILEYE,
				CanInterface.TRAILERS,
			}),
			new Compatibility<ViewMode>(ViewMode.Wizard, new CanInterface[]
			{
				CanInterface.FMS,
				CanInterface.LCV,
				CanInterface.TACHO,
				CanInterface.HCV,
			}),
		};

		/// <summary>
		/// Intersects, in the hardware list's order, what the device supports, what the view mode
		/// shows and, when the other port is set, what may pair with it. Example: Tco4LCV in Wizard
		/// mode gives [LCV]. With the other port on LCV that becomes empty, since LCV's list lacks
		/// LCV, unless Can2Channels adds LCV back.
		/// </summary>
		private List<CanInterface> getCompatible(CanInterface iface)
		{
			// On Pro4 and Pro4BT a port gets no choices once the other port has a non-zero
			// interface.
			if (iface != 0 &&
				(DeviceType == HW.Pro4 || DeviceType == HW.Pro4BT))
			{
				return new List<CanInterface>();
			}

			var suppByViewMode = viewModeCompat.FirstOrDefault(v => v.Interface == viewMode).Compatible;
			if (suppByViewMode == null)
			{
				return new List<CanInterface>();
			}

			var suppGivenHW = supportedBy.FirstOrDefault(v => v.Interface.Contains(DeviceType)).Compatible;
			if (suppGivenHW == null)
			{
				return new List<CanInterface>();
			}

			var compatibleByHWView = suppGivenHW.Where(i => suppByViewMode.Contains(i)).ToList();
			// Enum value 0 on the other port applies no pairing rule.
			if (iface == 0)
			{
				return compatibleByHWView;
			}

			var compatibleByIfaceHW = compatibility.FirstOrDefault(v => v.Interface == iface).Compatible;
			if (compatibleByIfaceHW == null)
			{
				return new List<CanInterface>();
			}

			var compatibleAndLCV = compatibleByIfaceHW
				.Concat(Can2Channels && iface == CanInterface.LCV
				   ? new[] { CanInterface.LCV }
				   : new CanInterface[0])
				.ToList();
			return compatibleByHWView
				.Where(i => compatibleAndLCV.Contains(i))
				.ToList();
		}
	}
}
