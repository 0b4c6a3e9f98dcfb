/*
 * Maps peripherals to device types and ports, and turns the shared static table into lookups keyed
 * by resource-localized names. Each PeripheralMapItem pairs a resource name key with the device
 * types it applies to and a PortsOptions set. GetPortItems filters the table by device type and
 * port. GetPortsOptions filters by device type only and merges entries whose localized names
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VCPLibrary;
using System.Resources;

namespace VCP
{
    class PeripheralMapItem
    {
        public readonly int Id;
        public readonly string NameId;
        public readonly PortsOptions PO;
        public readonly HW[] Devices;
        /// <summary>
        /// Delegates to the full constructor with an empty conflicts array, so the Conflicts set is
        /// never built from null.
        /// </summary>
        public PeripheralMapItem(int id, string nameId, PortsOptions.Port[] ports, HW[] devices, PortsOptions.Option[] options) : this(id, nameId, ports, devices, options, Enumerable.Empty<string>().ToArray()) { }
        public PeripheralMapItem(int id, string nameId, PortsOptions.Port[] ports, HW[] devices, PortsOptions.Option[] options, string[] conflicts)
        {
            Id = id;
            NameId = nameId;
            // Copying the arrays into HashSets drops repeated ports, options or conflicts within
            // one entry.
            PO = new PortsOptions(new HashSet<PortsOptions.Port>(ports), 
                                  new HashSet<PortsOptions.Option>(options),
                                  new HashSet<string>(conflicts));
            Devices = devices;
        }
    }
    class Peripherals : IPeripherals
    {
        private ResourceManager rm;
        private static PeripheralMapItem[] items;
        public Peripherals(ResourceManager rm) { this.rm = rm; }
        /// <summary>
        /// Returns id-to-name pairs for table entries that list dev_type among their devices and
        /// include port among their ports, with names looked up in rm by each entry's NameId.
        /// </summary>
        public static BiDictionary<int, object> GetPortItems(HW dev_type, PortsOptions.Port port, ResourceManager rm)
        {
            BiDictionary<int, object> namesById = null;
            PeripheralMapItem[] entries = null;
            PeripheralMapItem entry = null;
            namesById = new BiDictionary<int, object>();
            entries = items;
            for (int i = 0; i < entries.Length; i++)
            {
                entry = entries[i];
                if (new List<HW>(entry.Devices).Contains(dev_type) &&
                    entry.PO.Ports.Contains(port))
                {
                    // Assigns through the indexer, so a later entry with the same Id replaces the
                    // earlier name.
                    namesById[entry.Id] = rm.GetString(entry.NameId);
                }
            }
            return namesById;
        }
        public static Dictionary<string, PortsOptions> GetPortsOptions(HW dev_type, ResourceManager rm)
        {            
            Dictionary<string, PortsOptions> po = null;
            PeripheralMapItem[] entries = null;
            PeripheralMapItem entry = null;
            String name = null;
            PortsOptions item = null;
            po = new Dictionary<string, PortsOptions>();
            entries = items;
            for (int i = 0; i < entries.Length; i++)
            {
                entry = entries[i];
                if (new List<HW>(entry.Devices).Contains(dev_type))
                {
                    name = rm.GetString(entry.NameId);
                    // Entries that resolve to the same localized name are merged. For example, two
                    // entries with ports {A} and {B} yield one key whose ports hold A and B.
                    if (po.TryGetValue(name, out item))
                    {
                        foreach (var port in entry.PO.Ports) item.Ports.Add(port);
                        foreach (var option in entry.PO.Options) item.Options.Add(option);
                        foreach (var conflict in entry.PO.Conflicts) item.Conflicts.Add(conflict);
                    }
                    else po.Add(name, (PortsOptions)entry.PO.Clone());                    
                }
            }
            return po;
        }
    }
}
