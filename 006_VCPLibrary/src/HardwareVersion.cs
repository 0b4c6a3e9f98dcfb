/*
 * Identifies which hardware variant a connected device is and answers capability questions about
 * it. A static table pairs each variant with a hardware letter, a sticker letter and the
 * bootloader versions it accepts. Detect decodes a boot string or two bytes against that table and
 * stores the match. The predicates then test the stored variant, and static maps keep two-way
 * display names that must be registered through SetDeviceName before they are looked up.
 */
namespace VCPLibrary
{
    using System.Collections.Generic;
    using System.Linq;

    public class HardwareVersion
    {
        /// <summary>
        /// These three collections are filled only by SetDeviceName, so every name in allNames has
        /// an entry in devByName.
        /// </summary>
        private static Dictionary<HW, string> deviceNames = new Dictionary<HW, string>();
        private static Dictionary<string, HW> devByName = new Dictionary<string, HW>();
        private static List<string> allNames = new List<string>(20);
        public static HardwareVersion Current { get; } = new HardwareVersion();

        /// <summary>
        /// The first letter is matched against the device-type byte in Detect. The trailing numbers
        /// are the accepted bootloader versions, so 'F' with 44 matches Pro4BT but 'F' with 45
        /// matches nothing.
        /// </summary>
        private static List<Version> Versions =
            new List<Version>
            {
                new Version('E', 'E', HW.Eco4, 41, 42, 43, 44, 45),
                new Version('P', 'P', HW.Pro4, 41, 42, 43, 44, 45),
                new Version('T', 'T', HW.Tco4HCV, 41, 42, 43, 44, 45),
                new Version('L', 'L', HW.Tco4LCV, 41, 42, 43, 44, 45),
                new Version('O', 'O', HW.Plug4, 41, 42, 43, 44),
                new Version('F', 'P', HW.Pro4BT, 44),
                new Version('G', 'T', HW.Tco4HCVBT, 44),
                new Version('H', 'L', HW.Tco4LCVBT, 44),
                new Version('S', 'S', HW.Eco5Light, 1, 2, 3, 4),
                new Version('V', 'V', HW.Obdavia, 44, 45),
            };

        /// <summary>
        /// Starts as default(Version) until Detect or the DeviceType setter runs, so DeviceType
        /// reads as the zero value of HW and StickerLetter as '\0'.
        /// </summary>
        private Version currentVersion;

        public HW DeviceType
        {
            get
            {
                return currentVersion.Hw;
            }

            set
            {
                // A type missing from the table makes FirstOrDefault return default(Version), so
                // the getter then yields the zero HW value rather than the one assigned.
                currentVersion = Versions.FirstOrDefault(v => v.Hw == value);
            }
        }

        public char StickerLetter
        {
            get
            {
                return currentVersion.StickerLetter;
            }
        }

        public static void SetDeviceName(HW hw, string name)
        {
            // Re-registering a name under another type updates devByName, but the previous type
            // still maps to that name in deviceNames.
            deviceNames[hw] = name;
            devByName[name] = hw;
            // Keeps allNames in first-registration order without duplicates.
            if (!allNames.Contains(name))
            {
                allNames.Add(name);
            }
        }

        public static string GetDeviceName(HW hw)
        {
            // Throws KeyNotFoundException when no name was registered for hw.
            return deviceNames[hw];
        }

        public static HW GetDeviceByName(string name)
        {
            return devByName[name];
        }

        public static string[] GetExistingNames()
        {
            // Keeps registered names whose type appears in Versions, in registration order.
            return allNames.Where(n => Exists(devByName[n])).ToArray();
        }

        public static HW[] GetExistingDevices()
        {
            return GetExistingNames().Select(GetDeviceByName).ToArray();
        }

        public string GetDeviceName()
        {
            return GetDeviceName(DeviceType);
        }

        /// <summary>
        /// Plug4 yields 0, 2, 3 and every other type yields 0, 1, 2, 4, each time as a new list the
        /// caller may change.
        /// </summary>
        public List<int> GetEngineOptions()
        {
            if (DeviceType == HW.Plug4)
            {
                return new List<int>() { 0, 2, 3 };
            }

            return new List<int>() { 0, 1, 2, 4 };
        }

        private struct Version
        {
            public readonly char HWLetter;
            public readonly char StickerLetter;
            public readonly HW Hw;
            public readonly List<int> ValidBLVersions;
            public Version(char hwLetter, char stickerLetter, HW hw, params int[] validBLs)
            {
                this.HWLetter = hwLetter;
                this.StickerLetter = stickerLetter;
                this.Hw = hw;
                this.ValidBLVersions = validBLs.ToList();
            }
        }

        public bool IsAnyOf(params HW[] types)
        {
            return types.Contains(DeviceType);
        }

        public static bool IsSingleDevice()
        {
            // Versions holds ten entries and no shown code changes it, so this returns false.
            return Versions.Count <= 1;
        }

        public void Detect(byte devType, byte blVersion)
        {
            try
            {
                // The byte is read as a character code, so 0x50 becomes 'P'.
                var hwLetter = (char)devType;
                // With no matching row, FirstOrDefault returns default(Version) and its zero Hw
                // value is assigned instead of HW.Unknown.
                this.DeviceType = Versions.FirstOrDefault(v => v.HWLetter == hwLetter && v.ValidBLVersions.Contains(blVersion)).Hw;
            }
            catch
            {
                this.DeviceType = HW.Unknown;
            }
        }

        public void Detect(string bootStr)
        {
            // Expects two space-separated hex bytes, for example "50 2C", which gives 'P' and
            // bootloader 44 and detects Pro4.
            var parts = bootStr.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
            {
                // Any other part count returns with DeviceType unchanged, not set to Unknown.
                return;
            }

            try
            {
                // Convert.ToByte throws on non-hex text or values above FF, such as "1FF", and the
                // catch then sets Unknown.
                var hexParts = parts.Select(s => System.Convert.ToByte(s, 16)).ToArray();
                this.Detect(hexParts[0], hexParts[1]);
            }
            catch
            {
                this.DeviceType = HW.Unknown;
            }
        }

        public bool IsProTcoLcv()
        {
            // Includes Obdavia, so HasUart is true for Obdavia while HasSerialPorts excludes it.
            return IsAnyOf(new[] { HW.Pro4, HW.Pro4BT, HW.Tco4HCV, HW.Tco4HCVBT, HW.Tco4LCV, HW.Tco4LCVBT, HW.Obdavia });
        }

        public bool IsPro()
        {
            return IsAnyOf(new[] { HW.Pro4, HW.Pro4BT });
        }

        public bool IsTcoHCV()
        {
            return IsAnyOf(new[] { HW.Tco4HCV, HW.Tco4HCVBT });
        }

        public bool IsTcoLCV()
        {
            return IsAnyOf(new[] { HW.Tco4LCV, HW.Tco4LCVBT });
        }

        public bool IsEco()
        {
            // Covers Eco5Light as well as Eco4.
            return IsAnyOf(new[] { HW.Eco4, HW.Eco5Light });
        }

        public bool IsTcoAny()
        {
            return IsTcoHCV() || IsTcoLCV();
        }

        public bool HasCrashDetection()
        {
            // Written as an exclusion, so the zero HW value left after a failed match also reports
            // crash detection; the other negated checks below behave the same way.
            return !IsAnyOf(new[] { HW.Plug4, HW.Eco4 });
        }

        public bool HasBluetooth()
        {
            return IsAnyOf(new[] { HW.Pro4BT, HW.Tco4HCVBT, HW.Tco4LCVBT });
        }

        public bool Has1Wire()
        {
            return !IsAnyOf(new[] { HW.Plug4, HW.Obdavia });
        }

        public bool HasUart()
        {
            return IsProTcoLcv();
        }

        public bool HasGeofencing()
        {
            return !IsAnyOf(new[] { HW.Plug4, HW.Obdavia });
        }

        public bool HasKLine()
        {
            return IsAnyOf(new[] { HW.Tco4HCV, HW.Tco4HCVBT, HW.Tco4LCV, HW.Tco4LCVBT, HW.Plug4 });
        }

        public bool HasSerialPorts()
        {
            // Obdavia counts for UART but not for serial ports.
            return IsProTcoLcv() && !IsAnyOf(HW.Obdavia);
        }

        public bool HasCAN()
        {
            return IsAnyOf(new[] { HW.Pro4, HW.Pro4BT, HW.Tco4HCV, HW.Tco4HCVBT, HW.Tco4LCV, HW.Tco4LCVBT, HW.Plug4 });
        }

        public bool HasOBD()
        {
            return IsAnyOf(new[] { HW.Tco4HCV, HW.Tco4HCVBT, HW.Tco4LCV, HW.Tco4LCVBT, HW.Plug4 });
        }

        public bool HasJ1708()
        {
            return IsAnyOf(new[] { HW.Pro4, HW.Pro4BT, HW.Tco4HCV, HW.Tco4HCVBT });
        }

        public bool HasAdvancedDouts()
        {
            return !IsAnyOf(new[] { HW.Plug4 });
        }

        public bool HasNormalSleep()
        {
            return !IsAnyOf(new[] { HW.Plug4, HW.Obdavia });
        }

        public static bool Exists(HW hw)
        {
            return Versions.Exists(v => v.Hw == hw);
        }
    }
}
