using System.Collections.Generic;
using System.Linq;
using FMConfiguration;

/// <summary>
/// The parameters as the configuration layer packs them, and the differences between two files.
/// </summary>
internal partial class ConfigFile
{
	/// <summary>
	/// The elements as a parameter collection, through the filter when one is set.
	/// </summary>
	public RawParameterCollection Raw
	{
		get
		{
			var raw = new RawParameterCollection(elements.Select(e => new KeyValuePair<int, IEnumerable<byte>>(e.Key, e.Value)));
			return filter == null ? raw : filter.Filter(raw);
		}
	}

	public ConfigFile Copy()
	{
		var copy = new ConfigFile();
		foreach (var e in elements)
			copy.SetElement(e.Key, (byte[])e.Value.Clone());
		copy.filter = filter;
		return copy;
	}

	/// <summary>
	/// The groups each id belongs to, built from idGroups on first use (Form1 asks for the
	/// differences on every click and key press).
	/// </summary>
	private static ILookup<int, IdGroup> groupsOfId;

	/// <summary>
	/// The parameters whose value is new or differs from the reference; a changed id brings the
	/// other ids of its groups along, since related ids are set together.
	/// </summary>
	public ConfigFile Differential(ConfigFile reference)
	{
		if (groupsOfId == null)
			groupsOfId = idGroups.SelectMany(g => g.Ids, (g, id) => new { id, g }).ToLookup(x => x.id, x => x.g);
		var diff = new ConfigFile();
		foreach (int id in elements.Keys)
		{
			byte[] old = reference.GetElement(id);
			if (old != null && old.SequenceEqual(elements[id]))
				continue;
			diff.SetElement(id, elements[id]);
			foreach (IdGroup group in groupsOfId[id])
				foreach (int member in group.Ids.Where(elements.ContainsKey))
					diff.SetElement(member, elements[member]);
		}
		return diff;
	}

	/// <summary>
	/// Ids that belong together. Built through IdGroupEd, then fixed.
	/// </summary>
	private class IdGroup
	{
		private readonly HashSet<int> ids;

		public IdGroup(IdGroupEd source)
		{
			ids = new HashSet<int>(source.ids);
		}

		public IEnumerable<int> Ids { get { return ids; } }

		public class IdGroupEd
		{
			internal readonly List<int> ids = new List<int>();

			public void Add(int id)
			{
				ids.Add(id);
			}

			/// <summary>Adds first to last, both included.</summary>
			public void AddRange(int first, int last)
			{
				for (int id = first; id <= last; id++)
					ids.Add(id);
			}
		}
	}
}
