/*
 * Dialog for choosing a speed source by index. The caller sets speedSource and the two configured
 * flags before showing it. Load lists the resource names for indices 0 to 3 and drops CAN or OBD
 * when its flag is false. FormClosing maps the chosen name back to an index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace VCPLibrary
{
    public partial class LEDdisplayConfig : Form
    {
        ResourceManager rmLocal;
        int speedSrc;

        /// <summary>
        /// Every displayed source name comes from this resource manager, and both mappings compare
        /// against its strings.
        /// </summary>
        public LEDdisplayConfig(ResourceManager rm)
        {
            rmLocal = rm;
            InitializeComponent();
            this.Icon = AppStyleS.AppIcon;
        }
        
        public int speedSource 
        {
           get { return speedSrc; }
           set { speedSrc = value; }
        }

        public bool canConfigured { get; set; }
        public bool obdConfigured { get; set; }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LEDdisplayConfig_Load(object sender, EventArgs e)
        {
            for( int i=0; i<4; i++)
            {
                string sourceName = idxToName(i);
                if( sourceName.Length>0)
                   cbSpeedSource.Items.Add( sourceName );
            }
            // The index is applied before CAN and OBD are removed, so speedSource counts positions
            // in the full list; for example, 2 selects CAN.
            cbSpeedSource.SelectedIndex = speedSource;
            if( !canConfigured )
                cbSpeedSource.Items.Remove( rmLocal.GetString("CAN") );
            if( !obdConfigured )
                cbSpeedSource.Items.Remove( rmLocal.GetString("OBD") );
            // A source removed while selected leaves no selection; Automatic takes its place.
            if( cbSpeedSource.SelectedIndex < 0 )
                cbSpeedSource.SelectedIndex = 0;
        }

        /// <summary>
        /// Reverse of idxToName. It compares the name with each resource string and returns -1 when
        /// none matches; the OBD string gives 3.
        /// </summary>
        private int nameToIdx( string name )
        {
            int res = -1;
            if( rmLocal.GetString("Automatic") == name )
                res = 0;
            else if( rmLocal.GetString("GNSS") == name )
                res = 1;
            else if( rmLocal.GetString("CAN") == name )
                res = 2;
            else if( rmLocal.GetString("OBD") == name )
                res = 3;
            return res;
        }

        /// <summary>
        /// Indices outside 0 to 3 return the empty string, which Load skips.
        /// </summary>
        private string idxToName( int idx )
        {
            string res = "";
            switch(idx)
            {
                case 0:
                    res = rmLocal.GetString("Automatic");
                    break;
                case 1:
                    res = rmLocal.GetString("GNSS");
                    break;
                case 2:
                    res = rmLocal.GetString("CAN");
                    break;
                case 3:
                    res = rmLocal.GetString("OBD");
                    break;
            }
            return res;
        }

        private void LEDdisplayConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the title-bar button, so any close stores the current
            // choice.
            speedSrc = nameToIdx(cbSpeedSource.SelectedItem.ToString());
        }
    }
}
