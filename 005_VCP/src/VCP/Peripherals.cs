using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VCPLibrary;
using System.Resources;

namespace VCP
{
    /// <summary>
    /// One mapping entry: a peripheral function, the device types it applies to, and its ports,
    /// options and conflicts.
    /// </summary>
    class PeripheralMapItem
    {
        public readonly int Id;
        public readonly string NameId;
        public readonly PortsOptions PO;
        public readonly HW[] Devices;
        /// <summary>
        /// Without a conflicts argument the entry gets an empty conflict set.
        /// </summary>
        public PeripheralMapItem(int id, string nameId, PortsOptions.Port[] ports, HW[] devices, PortsOptions.Option[] options) : this(id, nameId, ports, devices, options, Enumerable.Empty<string>().ToArray()) { }
        public PeripheralMapItem(int id, string nameId, PortsOptions.Port[] ports, HW[] devices, PortsOptions.Option[] options, string[] conflicts)
        {
            Id = id;
            NameId = nameId;
            // The arrays are copied into sets, so duplicate ports, options or conflicts collapse
            // to one each.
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
        /// Returns the localized names of functions on the given port for this device type, keyed
        /// by entry Id.
        /// </summary>
        public static BiDictionary<int, object> GetPortItems(HW dev_type, PortsOptions.Port port, ResourceManager rm)
        {
            BiDictionary<int, object> dXid2obj = null;
            PeripheralMapItem[] pmirr = null;
            PeripheralMapItem pmi = null;
            dXid2obj = new BiDictionary<int, object>();
            pmirr = items;
            for (int i = 0; i < pmirr.Length; i++)
            {
                pmi = pmirr[i];
                if (new List<HW>(pmi.Devices).Contains(dev_type) &&
                    pmi.PO.Ports.Contains(port))
                {
                    // Indexer assignment: a later entry with the same Id replaces the earlier
                    // name.
                    dXid2obj[pmi.Id] = rm.GetString(pmi.NameId);
                }
            }
            return dXid2obj;
        }
        /// <summary>
        /// Groups entries for the device type by localized name; entries sharing a name are merged
        /// into one PortsOptions.
        /// </summary>
        public static Dictionary<string, PortsOptions> GetPortsOptions(HW dev_type, ResourceManager rm)
        {            
            Dictionary<string, PortsOptions> po = null;
            PeripheralMapItem[] pmirr = null;
            PeripheralMapItem pmi = null;
            String name = null;
            PortsOptions item = null;
            po = new Dictionary<string, PortsOptions>();
            pmirr = items;
            for (int i = 0; i < pmirr.Length; i++)
            {
                pmi = pmirr[i];
                if (new List<HW>(pmi.Devices).Contains(dev_type))
                {
                    name = rm.GetString(pmi.NameId);
                    if (po.TryGetValue(name, out item))
                    {
                        // Merges by set union into the first entry's clone, so merged names never
                        // alter the entries in items.
                        foreach (var port in pmi.PO.Ports) item.Ports.Add(port);
                        foreach (var option in pmi.PO.Options) item.Options.Add(option);
                        foreach (var conflict in pmi.PO.Conflicts) item.Conflicts.Add(conflict);
                    }
                    else po.Add(name, (PortsOptions)pmi.PO.Clone());                    
                }
            }
            return po;
        }
    }
}
