/*
 * Holds a static ResourceManager and reads from it the device names, the icon, the banner and the
 * application name. setResourceManager must be called before any getter, because every getter
 * reads a field it fills or calls through rm. The diagnostic names are fixed strings and do not
 * come from resources.
 */
using System.Text;
using System.Drawing;
using System.Resources;

namespace VCP
{
    class AppStyle
    {
        private static ResourceManager rm;
        private static string[] deviceNames;
        private static string[] diagDeviceNames;

        public static void setResourceManager(ResourceManager rm)
        {
            AppStyle.rm = rm;
            // Ten entries looked up by resource key. ResourceManager.GetString returns null for a
            // missing key, so that slot would hold null.
            string[] names = new string[10];
            names[0] = rm.GetString("Eco4");
            names[1] = rm.GetString("Pro4");
            names[2] = rm.GetString("FMTco4HCV");
            names[3] = rm.GetString("FMPlug4");
            names[4] = rm.GetString("FMTco4LCV");
            names[5] = rm.GetString("Pro4BT");
            names[6] = rm.GetString("FMTco4HCVBT");
            names[7] = rm.GetString("FMTco4LCVBT");
            names[8] = rm.GetString("FMEco5Light");
            names[9] = rm.GetString("FMObdavia");
            deviceNames = names;
            diagDeviceNames = new string[]
            {
                "ECO",
                "PRO/TCO",
                "Plug4"
            };
        }

        public static string[] getDeviceNames()
        {
            // Returns the stored array itself rather than a copy, so a caller that writes into it
            // changes it for every later caller.
            return deviceNames;
        }

        public static string[] getDiagDeviceNames()
        {
            return diagDeviceNames;
        }

        public static Icon getIcon()
        {
            return (Icon)rm.GetObject("zenklas");
        }
        public static Bitmap getBanner()
        {
            return (Bitmap)rm.GetObject("dordabex_new");
        }

        public static string getAppName()
        {
            return rm.GetString("Configurator");
        }
    }
}
