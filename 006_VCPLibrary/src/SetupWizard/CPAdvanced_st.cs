/*
 * Declares engine-state source options, a TCP/UDP choice, and a delegate type that maps a
 * device-type string to a list of integers.
 */
namespace VCPLibrary.SetupWizard
{
    public enum Engine
    {
        AlwaysOn = 0,
        DIN4 = 1,
        MovSensor = 2,
        PowerVoltage = 3,
        CustomIgnition = 4
    }

    public delegate System.Collections.Generic.List<int> GetEngineOptsByDevType(string devType);
    public enum IPProtocol
    {
        TCP = 0,
        UDP = 1
    }
}
