using System;
using System.Collections.Generic;
using System.Linq;

namespace VCPLibrary
{
    /// <summary>
    /// Vehicle makes of the LCV bus interface and their protocol groups, with the make, group and
    /// per-port interface that a CanPanel has chosen. Make ids and group numbers count from 1;
    /// 0 means unknown.
    /// </summary>
    public class LCV
    {
        private class Make
        {
            public readonly int Id;
            public readonly string Name;
            public readonly string[] Groups;

            public Make(int id, string name, params string[] groups)
            {
                Id = id;
                Name = name;
                Groups = groups;
            }

            /// <summary>
            /// A group's number is its place in Groups, from 1. Names match in any case and one
            /// trailing '*' is ignored.
            /// </summary>
            public int GetGroup(string name)
            {
                name = name.EndsWith("*") ? name.Substring(0, name.Length - 1) : name;
                return Array.FindIndex(Groups, g => g.Equals(name, StringComparison.OrdinalIgnoreCase)) + 1;
            }
        }

        /// <summary>
        /// The makes the library knows. The real list is not in this repository: one placeholder
        /// make with two groups stands for it.
        /// </summary>
        private static readonly Make[] makes = { new Make(1, "A", "A1", "A2") };

        private readonly Dictionary<CanPort, LCVInterface> canInterfaces = new Dictionary<CanPort, LCVInterface>();
        private Make manufacturer;
        private string groupName;

        public HardwareVersion HardwareVersion { get; set; }

        public string[] Manufacturers { get { return makes.Select(m => m.Name).ToArray(); } }

        /// <summary>
        /// The groups of the make chosen with SetCANManufacturer; none before that.
        /// </summary>
        public string[] Groups { get { return manufacturer == null ? new string[0] : manufacturer.Groups; } }

        private static Make findMake(string name)
        {
            return makes.FirstOrDefault(m => m.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public static int GetManufByName(string name)
        {
            var make = findMake(name);
            return make == null ? 0 : make.Id;
        }

        public void SetCANInterface(CanPort port, LCVInterface iface)
        {
            canInterfaces[port] = iface;
        }

        public void SetCANManufacturer(string name)
        {
            manufacturer = findMake(name);
        }

        public void SetGroupName(string name)
        {
            groupName = name;
        }

        /// <summary>
        /// The number of a group of the chosen make.
        /// </summary>
        public int GetGroupByName(string group)
        {
            return manufacturer == null ? 0 : manufacturer.GetGroup(group);
        }

        public int GetGroupByName(string make, string group)
        {
            var m = findMake(make);
            return m == null ? 0 : m.GetGroup(group);
        }
    }
}
