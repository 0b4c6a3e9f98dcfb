/*
 * Declares the enumerations shared across the library: hardware device types with legacy aliases,
 * CAN interface kinds and ports, filter actions, and byte-width and LCV settings.
 */
namespace VCPLibrary
{
    /// <summary>
    /// Members without explicit values count up from Unknown = 0, so inserting one mid-list
    /// renumbers every later member.
    /// </summary>
    public enum HW
    {
        Unknown = 0,
        Eco4,
        Pro4,
        Tco4HCV,
        Tco4LCV,
        Plug4,
        Pro4BT,
        Tco4HCVBT,
        Tco4LCVBT,
        Eco4Basic,
        Eco4UBI,
        Eco5Light,
        Obdavia,
        // VCP's older names: types with no current equivalent, then aliases of the current ones.
        FM3612, FM1200, FmBaseFM1, FmFriends, FM4100ALL_BLUE, FM4200LOCAL_BLUE, FMBLUEINCA, FM4300LOCAL_BLUE, FMBLUETCO,
        FM5500ALL_GREEN, PRO5ALL_GREEN, PRO3ALL_GREEN, PRO7ALL_GREEN, FMPROCBLocal_GREEN,
        /// <summary>
        /// Each alias takes the value of its target, so it compares equal to it and cannot have a
        /// separate switch case.
        /// </summary>
        UNKNOWN = Unknown, ECO_4 = Eco4, PRO_4 = Pro4, LCV_4 = Tco4HCV, TCO_4 = Tco4LCV, PLUG_4 = Plug4, ECO_4S = Eco5Light,
    };

    public enum CanInterface
    {
        NONE = 0,
        FMS,
        LCV,
        OBD,
        TACHO,
        MOBILEYE,
        TRAILERS,
        DXP,
        J1939_DTC,

        /// <summary>
        /// These values sit well above the sequential members 1–8, so they never collide with them.
        /// </summary>
        OBD_Vendor = 0x40,
        HCV = 0x80
    };

    public enum CanPort
    {
        CAN1,
        CAN2
    };

    public enum FMSFFAction
    {
        NoFilters,
        DiscardFF
    };

    public enum MagneticBytes
    {
        Bytes8 = 0,
        Bytes16 = 1
    };

    public enum DS1971Bytes
    {
        Bytes8 = 0,
        Bytes16 = 1
    };

    public enum LCVInterface
    {
        NotLCV = 0,
        LCV    = 1,
        HCV    = 2
    };

}
