namespace VCPLibrary
{
    public enum HW
    {
        /// <summary>
        /// default(HW) is Unknown; inserting a member renumbers all later ones.
        /// </summary>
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
        /// OBD_Vendor and HCV take bits 0x40 and 0x80, above the sequential values 0 to 8.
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
