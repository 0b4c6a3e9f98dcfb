using System.Text;
using System.Drawing;
using System.Resources;

namespace VCP
{
    /// <summary>
    /// Static resource lookups. setResourceManager must run before any getter; until then rm and
    /// the name arrays are null.
    /// </summary>
    class AppStyle
    {
        private static ResourceManager rm;
        private static string[] deviceNames;
        private static string[] diagDeviceNames;

        public static void setResourceManager(ResourceManager rm)
        {
            AppStyle.rm = rm;
            // Index order is fixed. GetString returns null for a key missing from the resources,
            // so an entry can be null.
            string[] array = new string[10];
            array[0] = rm.GetString("Eco4");
            array[1] = rm.GetString("Pro4");
            array[2] = rm.GetString("FMTco4HCV");
            array[3] = rm.GetString("FMPlug4");
            array[4] = rm.GetString("FMTco4LCV");
            array[5] = rm.GetString("Pro4BT");
            array[6] = rm.GetString("FMTco4HCVBT");
            array[7] = rm.GetString("FMTco4LCVBT");
            array[8] = rm.GetString("FMEco5Light");
            array[9] = rm.GetString("FMObdavia");
            deviceNames = array;
            // Fixed text, not read from resources, so it is the same in every language.
            diagDeviceNames = new string[]
            {
                "ECO",
                "PRO/TCO",
                "Plug4"
            };
        }

        public static string[] getDeviceNames()
        {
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
