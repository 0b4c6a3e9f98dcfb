/*
 * Configures one CAN port as a UserControl. An enable checkbox reveals a type combo, and the type
 * chosen there decides which of the other controls the ifaceProps table shows. Setting
 * AvailableInterfaces fills the type combo and the name-to-interface map. Choosing a type or
 * toggling the checkbox runs canInterfaceChanged, which updates visibility and raises
 * PropertyChanged for SelectedInterface. Repopulation runs inside ignoringPropertyChange so that
 * selection events fired during it stay silent. The public getters read the controls' current
 * state on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace VCPLibrary
{
    public partial class CanConfig : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Keys are the strings canToString produces, so the same text serves as both the combo
        /// item and the lookup key. Entries are overwritten by name but never cleared between sets,
        /// and two interfaces with the same name leave only the later one.
        /// </summary>
        private Dictionary<string, CanInterface> ifaceFromName = new Dictionary<string, CanInterface>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is the enable checkbox's label, which the designer sets to CAN1.
        /// </summary>
        public string CanName
        {
            get
            {
                return cbEnable.Text;
            }
            set
            {
                cbEnable.Text = value;
            }
        }

        /// <summary>
        /// This is an optional formatter; when it is null, canToString falls back to ToString.
        /// </summary>
        public Func<CanInterface, string> CanToString { get; set; }

        private string canToString(CanInterface iface)
        {
            if (CanToString == null)
            {
                return iface.ToString();
            }
            return CanToString(iface);
        }

        List<CanInterface> availableInterfaces;
        public List<CanInterface> AvailableInterfaces
        {
            get
            {
                return availableInterfaces;
            }
            set
            {
                availableInterfaces = value;
                // Selection changes made while the combo is rebuilt fire
                // cbxType_SelectedIndexChanged, so control visibility is still updated, but
                // notifyPropertyChanged is silenced.
                ignoringPropertyChange(() =>
                {
                    string previous = cbxType.Text;
                    cbxType.Items.Clear();
                    if (availableInterfaces == null || !availableInterfaces.Any())
                    {
                        cbEnable.Checked = false;
                        cbEnable.Enabled = false;
                        return;
                    }

                    if (!cbEnable.Enabled)
                    {
                        cbEnable.Enabled = true;
                    }

                    foreach (CanInterface iface in availableInterfaces)
                    {
                        string name = canToString(iface);
                        ifaceFromName[name] = iface;
                        cbxType.Items.Add(name);
                    }
                    // The old choice is kept only if its name is still offered, so a selection
                    // survives a refresh of the list.
                    if (previous != "" && cbxType.Items.Contains(previous))
                    {
                        cbxType.SelectedItem = previous;
                    }
                });
                // This runs outside the silencing, so it does notify. For example, a first set
                // with two interfaces and empty previous text selects index 0 and raises
                // SelectedInterface.
                if (cbxType.Text == "" && cbxType.Items.Count > 0)
                {
                    cbxType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// If an interface is missing from ifaceProps, the lookup yields the all-false default.
        /// Every optional control is then hidden, and since ActiveEnabled is also false, cbActive
        /// is disabled and forced checked. All six table rows keep ActiveEnabled true.
        /// </summary>
        private void canInterfaceChanged(CanInterface iface)
        {
            if (cbEnable.Checked)
            {
                IfaceProps props = getIfaceProps(iface);

                // This is the same two-channel minimum that the ChannelsAvailable setter applies.
                cbxChannel.Visible = props.ChannelVisible && ChannelsAvailable != null && ChannelsAvailable.Count() >= 2;
                cbxSpeed.Visible = props.SpeedVisible;
                // HRFCInUse follows visibility, so HFRC reads false whenever the box is hidden,
                // even though cbHRFC starts checked.
                HRFCInUse = cbHRFC.Visible = props.HFRCVisible;
                cbAutobaud.Visible = props.AutoBaudVisible;
                cbActive.Visible = props.ActiveVisible;

                cbActive.Enabled = props.ActiveEnabled;
				if (!props.ActiveEnabled)
                {
                    cbActive.Checked = true;
                }
            }
            else
            {
                // Disabling hides the controls but leaves their values as they are.
                cbxChannel.Visible = false;
                cbxSpeed.Visible = false;
                HRFCInUse = cbHRFC.Visible = false;
                cbAutobaud.Visible = false;
                cbActive.Visible = false;
            }
            notifyPropertyChanged("SelectedInterface");
        }

        public CanInterface SelectedInterface
        {
            get
            {
                // When the port is disabled, the result is NONE whatever the type combo holds.
                if (!cbEnable.Checked)
                {
                    return CanInterface.NONE;
                }

                CanInterface iface;
                // If the text is not a key, TryGetValue leaves the default CanInterface value.
                ifaceFromName.TryGetValue(cbxType.Text, out iface);
                return iface;
            }
        }

        public int CanSpeed
        {
            get
            {
                // The speed items are 125, 250 and 500, so the parse succeeds; empty text gives 0.
                if (cbxSpeed.Text != "")
                {
                    return int.Parse(cbxSpeed.Text);
                }
                return 0;
            }
            set
            {
                string speedText = value.ToString();
                // A value not among the items, such as 1000, leaves the current selection
                // unchanged.
                if (cbxSpeed.Items.Contains(speedText))
                {
                    cbxSpeed.SelectedItem = speedText;
                }
            }
        }

        string[] channelsAvailable;
        public string[] ChannelsAvailable
        {
            get
            {
                return channelsAvailable;
            }
            set
            {
                channelsAvailable = value;
                string previous = cbxChannel.Text;
                cbxChannel.Items.Clear();
                // With fewer than two channels the combo stays empty, so Channel reads null.
                if (channelsAvailable == null || channelsAvailable.Length < 2)
                {
                    cbxChannel.Visible = false;
                    return;
                }

                // Shown only on an enabled port whose type has channels, as canInterfaceChanged does.
                cbxChannel.Visible = getIfaceProps(SelectedInterface).ChannelVisible;

                cbxChannel.Items.AddRange(channelsAvailable);
                // Setting the selection here is not silenced, so cbxChannel_SelectedIndexChanged
                // raises Channel.
                if (previous != "" && channelsAvailable.Contains(previous))
                {
                    cbxChannel.SelectedItem = previous;
                }
                else
                {
                    cbxChannel.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// This is the position in ChannelsAvailable, not the text; with two channels and the
        /// second selected, it is 1. It does not check whether the combo is visible.
        /// </summary>
        public int? Channel
        {
            get
            {
                if (cbxChannel.Text == "")
                {
                    return null;
                }
                return cbxChannel.SelectedIndex;
            }
        }

        bool HRFCInUse = false;
        public bool HFRC
        {
            get
            {
                return cbHRFC.Checked && HRFCInUse;
            }
        }

        public bool Autobaud
        {
            get
            {
                return cbAutobaud.Checked;
            }
        }

        public bool Active
        {
            get
            {
                return cbActive.Checked;
            }
        }

        #region Interface definitions

        /// <summary>
        /// These are per-interface display flags. The constructor defaults every flag to false
        /// except ActiveEnabled, which defaults to true; default(IfaceProps) has all of them false.
        /// </summary>
        struct IfaceProps
        {
            public readonly CanInterface Interface;
            public readonly bool ChannelVisible;
            public readonly bool SpeedVisible;
            public readonly bool HFRCVisible;
            public readonly bool ActiveVisible;
            public readonly bool DiscardFFVisible;
            public readonly bool AutoBaudVisible;
            public readonly bool ActiveEnabled;

            public IfaceProps(

                CanInterface Interface,
                bool ChannelVisible = false,
                bool SpeedVisible = false,
                bool HFRCVisible = false,
                bool ActiveVisible = false,
                bool DiscardFFVisible = false,
                bool AutoBaudVisible = false,
                bool ActiveEnabled = true)
            {
                this.Interface = Interface;

                this.ChannelVisible = ChannelVisible;
                this.SpeedVisible = SpeedVisible;
                this.HFRCVisible = HFRCVisible;
                this.ActiveVisible = ActiveVisible;
                this.DiscardFFVisible = DiscardFFVisible;
                this.AutoBaudVisible = AutoBaudVisible;
                this.ActiveEnabled = ActiveEnabled;
            }
        }

        /// <summary>
        /// A new interface needs a row here before any optional control appears for it.
        /// </summary>
        static IfaceProps[] ifaceProps =
                {
                new IfaceProps(CanInterface.FMS, ActiveVisible:true, SpeedVisible:true, DiscardFFVisible:true, HFRCVisible:true),
                new IfaceProps(CanInterface.LCV, ChannelVisible:true, SpeedVisible:false, ActiveVisible:true, DiscardFFVisible:false, AutoBaudVisible:true),
                new IfaceProps(CanInterface.HCV, SpeedVisible:false, ActiveVisible:true, DiscardFFVisible:false, AutoBaudVisible:true),
                new IfaceProps(CanInterface.TACHO, SpeedVisible:true),
                new IfaceProps(CanInterface.MOBILEYE, SpeedVisible:true, ActiveVisible:true),
                new IfaceProps(CanInterface.TRAILERS, SpeedVisible:true, ActiveVisible:true),
            };

        /// <summary>
        /// This is a linear search in which the first matching row wins.
        /// </summary>
        static IfaceProps getIfaceProps(CanInterface iface)
        {
            return ifaceProps.FirstOrDefault(i => i.Interface == iface);
        }

        #endregion

        #region UI event handling

        public CanConfig()
        {
            InitializeComponent();
			
            // The speed items exist only after InitializeComponent, so the default of 250 has to
            // be set after it.
            cbxSpeed.SelectedItem = "250";
        }

        void notifyPropertyChanged(string prop)
        {
            if (!ignorePropertyChange && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        bool ignorePropertyChange = false;
        /// <summary>
        /// The flag is a plain bool and not a count, so calls must not nest; the finally block
        /// clears it even when act throws.
        /// </summary>
        void ignoringPropertyChange(Action act)
        {
            ignorePropertyChange = true;
            try
            {
                act();
            }
            finally
            {
                ignorePropertyChange = false;
            }
        }

        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CanInterface iface;
            // Texts that are not keys in the map, such as an empty one during a clear, are
            // ignored.
            if (ifaceFromName.TryGetValue(cbxType.Text, out iface))
            {
                canInterfaceChanged(iface);
            }
        }

        private void cbEnable_CheckedChanged(object sender, EventArgs e)
        {
            cbxType.Visible = cbEnable.Checked;
            if (cbEnable.Checked && cbxType.Text == "" && cbxType.Items.Count > 0)
            {
                cbxType.SelectedIndex = 0;
            }
            // This runs after any selection made above, so unchecking also hides the dependent
            // controls and raises the notification.
            canInterfaceChanged(SelectedInterface);
        }

        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyPropertyChanged("Channel");
        }


        #endregion
		
		
		
    }
}
