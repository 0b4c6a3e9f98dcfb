using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using FMConfiguration;
using VCPLibrary;

namespace VCP
{
    /// <summary>
    /// One I/O element slot of a profile. Bit 0 of mask marks the slot as used, bit 1 high priority.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IOItem
    {
        public ushort id;
        public ushort mask;
        public int average;
    }

    /// <summary>
    /// One of the four profiles. Form1 and the dialogs read and write it at fixed byte offsets from
    /// its start (Acc 224-244, CustomIgnition 1807+ and 2012-2022, engine-on option 1828); io points
    /// to the profile's I/O slots.
    /// </summary>
    public unsafe struct profile
    {
        public fixed byte data[4096];
        public IOItem* io;
        public sbyte timetableEnabled;
    }

    /// <summary>
    /// The configuration being edited: four profiles in unmanaged memory, and the parameters read
    /// from the unit or a file with the reference copy that changes are measured against. No
    /// profile field is tied to a parameter id, so the parameters pass through unchanged.
    /// </summary>
    static unsafe partial class Module1
    {
        public const int ProfileCount = 4;
        /// <summary>Slots per profile; Eco4, FmBaseFM1 and FmFriends use the first 40.</summary>
        public const int IOSlots = 80;

        private static readonly profile* profiles = allocProfiles();
        private static readonly Dictionary<int, int> tunnelChannelPresets = new Dictionary<int, int>();
        private static profile* selected = profiles;
        private static int profileNr = 1;
        private static ConfigFile current = new ConfigFile();
        private static ConfigFile reference = new ConfigFile();

        public static int tacho_read_taken, card_read_taken, Optitemp_taken, got_control;
        public static bool forceSaveCFGAfterGetCFG;
        /// <summary>The GSM tracking data warning has been shown (GPSNoFix).</summary>
        public static bool gsmTrackingEnabled;

        private static profile* allocProfiles()
        {
            var p = (profile*)Marshal.AllocHGlobal(ProfileCount * sizeof(profile));
            var io = (IOItem*)Marshal.AllocHGlobal(ProfileCount * IOSlots * sizeof(IOItem));
            for (int i = 0; i < ProfileCount; i++)
                p[i].io = io + i * IOSlots;
            clearProfiles(p);
            return p;
        }

        private static void clearProfiles(profile* p)
        {
            for (int i = 0; i < ProfileCount; i++)
            {
                IOItem* io = p[i].io;
                zero((byte*)&p[i], sizeof(profile));
                zero((byte*)io, IOSlots * sizeof(IOItem));
                p[i].io = io;
            }
        }

        private static void zero(byte* p, int count)
        {
            for (int i = 0; i < count; i++)
                p[i] = 0;
        }

        /// <summary>
        /// 1 to 4; selects the profile that the dialogs opened next edit.
        /// </summary>
        public static int profile_to_configure
        {
            get { return profileNr; }
            set { profileNr = value; selected = GetProfile(value); }
        }

        public static profile* profile_for_config
        {
            get { return selected; }
        }

        public static profile* GetProfile(int nr)
        {
            return profiles + (nr - 1);
        }

        /// <summary>
        /// I/O slots the current device type has: 40 on Eco4, FmBaseFM1 and FmFriends, else 80.
        /// </summary>
        public static int IOSlotCount()
        {
            return HardwareVersion.Current.IsAnyOf(HW.Eco4, HW.FmBaseFM1, HW.FmFriends) ? 40 : IOSlots;
        }

        public static ConfigFile getCurrentConfig()
        {
            return current;
        }

        /// <summary>
        /// Clears the four profiles and the parameters.
        /// </summary>
        public static void PROFILE_default()
        {
            clearProfiles(profiles);
            current = new ConfigFile();
        }

        public static void PROFILE_setConfig(ConfigFile config)
        {
            config.Filter = current.Filter;
            current = config;
        }

        /// <summary>
        /// The parameters that differ from the reference, with the ids grouped with them.
        /// </summary>
        public static ConfigFile PROFILE_make_differential()
        {
            return current.Differential(reference);
        }

        public static void PROFILE_storeReferenceFile()
        {
            reference = current.Copy();
        }

        /// <summary>
        /// Fits the profiles to the current device type: the I/O slots it lacks are cleared.
        /// </summary>
        public static void VCP_sanitizeParameters()
        {
            for (int i = 0; i < ProfileCount; i++)
                for (int slot = IOSlotCount(); slot < IOSlots; slot++)
                    profiles[i].io[slot] = new IOItem();
        }

        /// <summary>
        /// Before sending: parameters that the current device type does not support (params.txt)
        /// are left out of what is packed for it.
        /// </summary>
        public static void VCP_disableUnneeded(ResourceManager rm)
        {
            HW hw = HardwareVersion.Current.DeviceType;
            // The first declared name of the value is the one params.txt uses (not an older alias).
            foreach (FieldInfo f in typeof(HW).GetFields(BindingFlags.Public | BindingFlags.Static))
                if ((HW)f.GetValue(null) == hw)
                {
                    current.Filter = new RawParamFilter(f.Name);
                    return;
                }
        }

        /// <summary>
        /// Keeps the preset chosen for a transparent channel (-1: none, the values were edited).
        /// </summary>
        public static void setTunnelChannelPreset(int preset, int tcIndex)
        {
            tunnelChannelPresets[tcIndex] = preset;
        }
    }
}
