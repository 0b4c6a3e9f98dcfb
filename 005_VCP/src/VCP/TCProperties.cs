/*
 * Holds a settings name and a port type, both read-only strings fixed when the object is
 * constructed.
 */
namespace VCP
{
    public class TCProperties
    {
        public readonly string CommonSettingsName;
        public readonly string PortType;

        public TCProperties(string commonSettingsName,
                              string portType)
        {
            CommonSettingsName = commonSettingsName;
            PortType = portType;

        }
    }

}
