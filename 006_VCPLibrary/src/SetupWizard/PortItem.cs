namespace VCPLibrary.SetupWizard
{
    /// <summary>
    /// A peripheral that can be chosen for a port of the unit: its id and display name.
    /// </summary>
    public class PortItem
    {
        public readonly int Id;
        public readonly string Name;

        public PortItem(int id, string name)
        {
            Id = id;
            Name = name;
        }
    }

    /// <summary>
    /// The unit's peripheral ports.
    /// </summary>
    public class PortsOptions
    {
        public enum Port { PortA, PortB, PortC }
    }
}
