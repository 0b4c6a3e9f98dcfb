/*
 * Holds the versions the device reports. IsValid treats a zero byte or a null string as not yet
 * received, and ParserVersions completes only once all four are set.
 */
using System;

namespace FMConfiguration
{
    public class FMVersion
    {
        public Byte DeviceType { get; set; }
        public Byte BootloaderVersion { get; set; }
        public String FWVersion { get; set; }
        public String HWVersion { get; set; }

        public Boolean IsValid() {
            return DeviceType != 0 && BootloaderVersion !=0
                && FWVersion != null && HWVersion != null;
        }
    }
}
