using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;

namespace VCP
{
	/// <summary>
	/// Describes a block of rangeSize consecutive ids starting at the base id, with display names
	/// numbered from 1.
	/// </summary>
	class IODescriptorMultiple : IODescriptor
	{
		private readonly int rangeSize;
		public IODescriptorMultiple(int baseId, string name, IODescriptor.IOSize size, IODescriptor.Availability avail, int range) : this (baseId, name, size, avail, range, 0)
		{
		}

		public IODescriptorMultiple(int baseId, string name, IODescriptor.IOSize size, IODescriptor.Availability avail, int range, UInt64 options)
			: base(baseId, name, size, avail, options)
		{
			this.rangeSize = range;
		}

		public override string GetIName(int id, ResourceManager rm)
		{
			// Ids outside the block give null instead of a name.
			if (id < Id || id >= Id + rangeSize)
			{
				return null;
			}
			// Names are numbered from 1, e.g. base 500, id 502 gives "<name> 3".
			return rm.GetString(Name) + " " + (id - Id + 1);
		}

		/// <summary>
		/// Finds the appropiate string or strings and returns it for the selected id
		/// </summary>
		/// <returns>The list of strings that defines the I/O</returns>
		public override List<string> GetINames(ResourceManager rm)
		{
			var names = new List<string>();
			for (int i = 0; i < rangeSize; i++)
			{
				names.Add(GetIName(Id + i, rm));
			}
			return names;
		}

		/// <summary>
		/// Returns the list of ids used by the I/O
		/// </summary>
		/// <returns>A list with all the ids of the I/O</returns>
		public override List<int> GetIds()
		{
			var ids = new List<int>();
			for (int i = 0; i < rangeSize; i++)
			{
				ids.Add(Id + i);
			}
			return ids;
		}

		/// <summary>
		/// Extracts the id that belongs to the string selected
		/// </summary>
		/// <param name="iName">The string that describes an I/O</param>
		/// <param name="rm">The rm lookup table to identify parts from the string used</param>
		/// <returns>The id that is identified with the string selected</returns>
		public override int GetId(string iName, ResourceManager rm)
		{
			// Expects the form made by GetIName: the resource name followed by a number; any other
			// text makes int.Parse throw.
			string number = iName.Substring(rm.GetString(Name).Length);
			// Reverses the numbering, e.g. "<name> 3" with base 500 gives id 502.
			return int.Parse(number.Trim()) + Id - 1;
		}
	}
}
