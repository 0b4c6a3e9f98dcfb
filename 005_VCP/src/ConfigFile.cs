using System;
using System.Collections.Generic;
using System.Linq;
using VCPLibrary;
using FMConfiguration;

/// <summary>
/// Class to abstract parameters from a .FSC file
/// </summary>
internal partial class ConfigFile
{
	private IRawParameterFilter filter;

	/// <summary>
	/// Gets or Sets the filter that is going to be used when packing the parameters for the drive
	/// </summary>
	public IRawParameterFilter Filter
	{
		get { return filter; }
		set { filter = value; }
	}

	private Dictionary<int, byte[]> elements;

	private static readonly List<IdGroup> idGroups;

	static ConfigFile()
	{
		
		// Each group collects ids that are related to one another; groups may share ids, such as
		// 275.
		idGroups = new List<IdGroup>();
		//NetComNode
		IdGroup.IdGroupEd idGroup = new IdGroup.IdGroupEd();
		idGroup.AddRange(900, 999);
		idGroup.AddRange(20000, 20499);
		idGroups.Add(new IdGroup(idGroup));

		//Generate here profile Id's for VCP parameters
		for (int i = 1000; i < 5000; i += 1000)
		{
			// For each of the 4 profiles, 40 groups of five ids spaced 40 apart, e.g. profile 1, j
			// 0 gives 1360, 1200, 1240, 1280 and 1320.
			for (int j = 0; j <= 39; j++)
			{
				int myId = i + j;
				idGroup = new IdGroup.IdGroupEd();
				idGroup.Add(myId + 360);
				idGroup.Add(myId + 200);
				idGroup.Add(myId + 240);
				idGroup.Add(myId + 280);
				idGroup.Add(myId + 320);
				idGroups.Add(new IdGroup(idGroup));
			}
			// The second set uses the same layout 420 higher, e.g. 1780, 1620, 1660, 1700 and
			// 1740.
			for (int k = 0; k <= 39; k++)
			{
				int myId = i + k;
				idGroup = new IdGroup.IdGroupEd();
				idGroup.Add(myId + 780);
				idGroup.Add(myId + 620);
				idGroup.Add(myId + 660);
				idGroup.Add(myId + 700);
				idGroup.Add(myId + 740);
				idGroups.Add(new IdGroup(idGroup));
			}
		}

		#region non profile groups
		// Each non profile group pairs an id with an id in the 21000 range and also holds 275.
		for (int i = 0; i < 120; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i+780);
			iGroup.Add(i+21000);
			iGroup.Add(275);
			idGroups.Add(new IdGroup(iGroup));
		}
		for (int i = 0; i < 70; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i+330);
			iGroup.Add(i+21120);
			iGroup.Add(275);
			idGroups.Add(new IdGroup(iGroup));
		}
		for (int i = 0; i < 60; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i+440);
			iGroup.Add(i + 21190);
			iGroup.Add(275);
			idGroups.Add(new IdGroup(iGroup));
		}
		for (int i = 0; i < 250; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i+20500);
			iGroup.Add(i+21250);
			iGroup.Add(275);
			idGroups.Add(new IdGroup(iGroup));
		}
		for (int i = 0; i < 250; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i + 20750);
			iGroup.Add(i + 21500);
			iGroup.Add(275);
			idGroups.Add(new IdGroup(iGroup));
		}
		// Ids 30000 to 32499 and 25000 to 29999 each form a group of one.
		for (int i = 0; i < 2500; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i + 30000);
			idGroups.Add(new IdGroup(iGroup));
		}
		for (int i = 0; i < 5000; i++)
		{
			IdGroup.IdGroupEd iGroup = new IdGroup.IdGroupEd();
			iGroup.Add(i + 25000);
			idGroups.Add(new IdGroup(iGroup));
		}

		IdGroup.IdGroupEd ids = new IdGroup.IdGroupEd();
		for (int i = 180; i <= 186 ; i++)
		{
			ids.Add(i);
		}
		idGroups.Add(new IdGroup(ids));
		#endregion
	}

	/// <summary>
	/// Deserializes a list of bytes into an object.
	/// </summary>
	/// <param name="bs">The list of bytes ready to be deserialized</param>
	public ConfigFile(List<byte> bs)
	{
		
		this.elements = new Dictionary<int, byte[]>();
		filter = null;

		const int headerSize = 5;

		List<byte> remainderBytes = null;

		int i = 1;

		int byteCount = bs.Count;
		try
		{
			// Each block starts with a 5-byte header: size (2 bytes, low byte first), block number
			// (1 byte) and parameter count (2 bytes, low byte first).
			while (byteCount >= headerSize)
			{
				Int32 propSize = (bs[1] << 8) + bs[0];
				Int32 propCount = (bs[4] << 8) + bs[3];
				Int32 propNumber = bs[2];

				// Blocks must be numbered 1, 2, 3 in order; a gap or repeat drops every parameter
				// read so far and stops parsing.
				if (propNumber != i)
				{
					elements.Clear();
					break;
				}
				i++;
				// The block size includes its header, so the payload is propSize minus 5 bytes; a
				// size under 5 throws and empties the table.
				remainderBytes = bs.GetRange(headerSize, propSize - headerSize) ;
				// This consumes the caller's list, so bs is shorter after the constructor returns.
				bs.RemoveRange(0, propSize);
				byteCount-=propSize;

				while (propCount > 0)
				{
					byte[] value;
					// Each entry is a 2-byte id (low byte first), a 1-byte length and that many
					// value bytes, e.g. 0x2C 0x01 0x02 gives id 300 with 2 bytes of value.
					Int32 id = (remainderBytes[1] << 8) + remainderBytes[0];
					Int32 leng = remainderBytes[2];
					value = new byte[leng];
					remainderBytes.CopyTo(3, value, 0, leng);
					remainderBytes.RemoveRange(0, leng + 3);
					// A repeated id keeps the last value read.
					this.SetElement(id, value);
					
					propCount--;
				}
			}
		}
		catch (Exception)
		{
			this.elements.Clear();
		}
	}
	/// <summary>
	/// Constructs a configfile object and initializes it to an empty state
	/// </summary>
	public ConfigFile()
	{
		elements = new Dictionary<int, byte[]>();
		filter = null;
	}

	/// <summary>
	/// Returns the numebr of packets required to pack the parameters in the object
	/// </summary>
	/// <returns>The number of packets needed</returns>
	public int GetPacketCount()
	{
		// The count comes from the packed form in Raw, so it follows whatever Raw produces at call
		// time.
		ConfigAppLayer ca = new ConfigAppLayer();
		return ca.CountPackets(Raw);
	}

	/// <summary>
	/// Sets a parameter inside the parameter collection
	/// </summary>
	/// <param name="id">The Id of the parameter to be added or changed</param>
	/// <param name="content">The value of the parameter</param>
	/// <param name="size">The numbers of bytes the parameter uses to be packed</param>
	unsafe public void SetElement(int id, sbyte* content, int size)
	{			
		// Exactly size bytes are read from content; the caller must make sure that many bytes are
		// valid.
		byte[] data = new byte[size];
		for (int i = 0; i < size; i++)
		{
			unsafe
			{
				data[i] = (byte)content[i];
			}
		}
		SetElement(id, data);
	}

	/// <summary>
	/// Sets a parameter inside the parameter dictionary
	/// </summary>
	/// <param name="id">The Id of the parameter to be added or changed</param>
	/// <param name="content">The value of the parameter</param>
	public void SetElement(int id, byte[] content)
	{
		// Adds a new id or replaces an existing one; the array is stored as given, so later
		// changes to it show up here.
		elements[id] = content;
	}

	/// <summary>
	/// Gets the content of a parameter from the parameter collection
	/// </summary>
	/// <param name="id">The identifier of the parameter to get</param>
	/// <returns>The value of the parameter</returns>
	public byte[] GetElement(int id)
	{
		byte[] b;

		try
		{
			// An unknown id returns null rather than throwing.
			b = elements[id];
		}
		catch (KeyNotFoundException)
		{
			return null;
		}
		return b;
	}

	/// <summary>
	/// Returns an ordered list of the parameter identifiers contained in the object
	/// </summary>
	/// <returns>The list of identifiers in the collection</returns>
	public List<int> GetParamIds()
	{
		List<int> ids;

		ids = new List<int>(elements.Keys);
		// Dictionary key order is not defined, so the ids are sorted before being returned.
		ids.Sort();
		return ids;
	}
}
