using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;

namespace VCP
{
	/// <summary>
	/// Describes an IO item from the label of the input/output
	/// </summary>
	internal class IODescriptor
	{
		/// <summary>
		/// Gets the size (in bytes) of the value
		/// </summary>
		public int Size
		{
			// The size is worked out again by the delegate on every read, so it can change with
			// the current configuration.
			get { return size(); }
		}

		/// <summary>
		/// Delegate pointing to a function that determines availability of an item
		/// </summary>
		/// <returns>True if the item is available, false otherwise</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public delegate bool Availability();
		
		/// <summary>
		/// Delegate pointing to a function that determines the size (in bytes) of an item
		/// </summary>
		/// <returns>The size of the item in bytes</returns>
		public delegate int IOSize();
		
		/// <summary>
		/// Function that determines avilability of the item described
		/// </summary>
		public readonly IODescriptor.Availability Avail;
		
		/// <summary>
		/// Fucntion that determines the size of the value of the item decribed
		/// </summary>
		protected readonly IODescriptor.IOSize size;

		/// <summary>
		/// The name of the item in string table
		/// </summary>
		protected readonly string Name;
		
		/// <summary>
		/// The id of the parameter associated with the item
		/// </summary>
		protected readonly int Id;
		
		/// <summary>
		/// The options of the item (hysteresis, change, SMS-on-change)
		/// </summary>
		protected readonly UInt64 Options;

		/// <summary>
		/// Constructs an object that represents an input or output from the machine
		/// </summary>
		/// <param name="id">The ID of the input/output, or the baseId for a range of ids</param>
		/// <param name="name">The name of the i/o as found in the resources string table</param>
		/// <param name="size">A delegate that returns the size of the value of the item in bytes</param>
		/// <param name="availability">A delegate that returns the availability of the item. Default availability returns true always</param>
		public IODescriptor(int id, string name, IODescriptor.IOSize size, IODescriptor.Availability availability)
			: this(id, name, size, availability, 0)
		{
		}
		/// <summary>
		/// Constructs an object that represents an input or output from the machine
		/// </summary>
		/// <param name="id">The ID of the input/output, or the baseId for a range of ids</param>
		/// <param name="name">The name of the i/o as found in the resources string table</param>
		/// <param name="size">A delegate that returns the size of the value of the item in bytes</param>
		/// <param name="availability">A delegate that returns the availability of the item. Default availability returns true always</param>
		/// <param name="options">The bit field that indicates what options are available for this item</param>
		public IODescriptor(int id, string name, IODescriptor.IOSize size, IODescriptor.Availability availability, UInt64 options)
		{
			this.Id = id;
			this.Name = name;
			this.size = size;
			this.Avail = availability;
			this.Options = options;

		}

		/// <summary>
		/// Finds the proper string and returns it for the selected id
		/// </summary>
		/// <returns>Te string that defines the I/O</returns>
		public virtual string GetIName(int id, ResourceManager rm)
		{
			return rm.GetString(Name);
		}

		/// <summary>
		/// Finds the proper string and returns it for the selected id
		/// </summary>
		/// <returns>Te string that defines the I/O</returns>
		public virtual string GetINameA(ResourceManager rm)
		{
			return rm.GetString(Name);
		}

		/// <summary>
		/// Finds the appropiate string or strings and returns it for the selected id
		/// </summary>
		/// <returns>The list of strings that defines the I/O</returns>
		public virtual List<string> GetINames(ResourceManager rm)
		{
			var names = new List<string>();
			names.Add(rm.GetString(Name));
			return names;
		}

		/// <summary>
		/// Returns the list of ids used by the I/O
		/// </summary>
		/// <returns>A list with all the ids of the I/O</returns>
		public virtual List<int> GetIds()
		{
			var ids = new List<int>();
			ids.Add(Id);
			return ids;
		}

		/// <summary>
		/// Extracts the id that belongs to the string selected
		/// </summary>
		/// <param name="iName">The string that describes an I/O</param>
		/// <param name="rm">The rm lookup table to identify parts from the string used</param>
		/// <returns>The id that is identified with the string selected</returns>
		public virtual int GetId(string iName, ResourceManager rm)
		{
			return Id;
		}

		/// <summary>
		/// Extracts the id that belongs to the string selected
		/// </summary>
		/// <param name="rm">The rm lookup table to identify parts from the string used</param>
		/// <returns>The id that is identified with the string selected</returns>
		public virtual int GetIdA(ResourceManager rm)
		{
			return Id;
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that depends on the presence of an encoder
		/// </summary>
		public bool IsEcoDrive
		{
			// The option bits are split: the high bits hold the item kind and the SMS flags, and
			// the low bits hold change, hysteresis, averaging and call flags.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x8000000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is an input or output that can have associated change SMS, rising SMS, falling SMS or SMS on change
		/// </summary>
		public bool UsesSMS
		{
			// Mask 0x7 in the top nibble covers the on-change, rising and falling bits, so this is
			// true when any one of the three SMS properties below is true.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x7000000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the iteam is a IODescriptors that can have an associated SMS on change
		/// </summary>
		public bool UsesSMSOnChange
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x4000000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that can have an associated call
		/// </summary>
		public bool UsesCallOnChange
		{
			// The call flags sit in the low bits (0x20000 and 0x10000), apart from the SMS flags
			// in the high bits.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x20000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that can have an associated hysteresis for a call
		/// </summary>
		public bool UsesCallOnHysteresis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x10000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is the button of the OCD
		/// </summary>
		public bool IsButtonIO
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0080000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses SMS-on-rising
		/// </summary>
		public bool UsesSMSOnRising
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x2000000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses SMS-on-falling
		/// </summary>
		public bool UsesSMSOnFalling
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x1000000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses change-analog
		/// </summary>
		public bool UsesChangeAnalog
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0800000000000000UL) != 0); }
		}


		/// <summary>
		/// Determines if the item is a IODescriptors that uses change
		/// </summary>
		public bool UsesChange
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x2UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses hysteresis
		/// </summary>
		public bool UsesHysteresis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x4UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses deltaConsign
		/// </summary>
		public bool IsDeltaIO
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0400000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses LCV
		/// </summary>
		public bool IsLCV
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0200000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses DXP
		/// </summary>
		public bool IsDXP
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0040000000000000UL) != 0); }
		}

		/// <summary>
		/// Determines if the item is a IODescriptors that uses CAN IO's
		/// </summary>
		public bool IsCAN
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ((Options & 0x0100000000000000UL) != 0); }
		}

		public enum Averaging
		{
			None,
			Average,
			Debounce
		}
		/// <summary>
		/// Property that returns wether the IO takes averaging into account
		/// </summary>
		public Averaging AveragingType
		{
			// Debounce (0x10) is checked first, so it wins when both averaging bits are set.
			get
			{
				if ((Options & 0x10UL) != 0)
				{
					return Averaging.Debounce;
				}
				// Bit 0x1 means Average only when 0x10 is clear.
				if ((Options & 0x1UL) != 0)
				{
					return Averaging.Average;
				}
				return Averaging.None;
			}
		}
	}
}
