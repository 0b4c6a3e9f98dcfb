using System.Linq;

namespace VCP
{
	/// <summary>
	/// The ConfigId class represents a parameter id for a config file.
	/// The ConfigId class helps to calculate wether the id is a profile or a non profile
	/// id and depending on that calculates the minor Id and the profile number
	/// </summary>
	internal class ConfigId
	{
		/// <summary>
		/// The id of the paramenter inside the profile, for parameters that are not in the
		/// profile the id is equal to FullId
		/// </summary>
		public readonly int MinorId;

		/// <summary>
		/// The number of the profile that contains the parameter. Equals 0 for non profile parameters
		/// </summary>
		public readonly int ProfileNo;

		/// <summary>
		/// The real id of the parameter. Combines MinorId and ProfileNo into an id as the drive sees the parameter
		/// </summary>
		public readonly int FullId;

		/// <summary>
		/// True if the parameter described has a profile id, false otherwise
		/// </summary>
		public readonly bool IsProfileId;

		/// <summary>
		/// Constructs a ConfigId object from a complete id (the drive way)
		/// Sets all the variable fields.
		/// </summary>
		/// <param name="id">The id of the parameter. Equals the parameter id in drive</param>
		public ConfigId(int id)
		{

			FullId = id;

			// Ids from 1000 to 4999 are profile ids; 5000 and above, and anything below 1000, keep
			// ProfileNo 0.
			IsProfileId = id >= 1000 && id < 5000;	//detects if the id is a profile id

			if (IsProfileId)
			{
				// Integer division and remainder split the id, e.g. 2345 gives profile 2 and minor
				// id 345.
				ProfileNo = id/1000;
				MinorId = id%1000;
				
			}
			else	//non profile parameters
			{
				// For non profile ids MinorId repeats the full id, so MinorId alone does not tell
				// the two kinds apart.
				ProfileNo = 0;
				MinorId = id;
			}
		}
	}
}
