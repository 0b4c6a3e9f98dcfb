/*
 * Declares a contract for anything exposing a readable, writable status message string.
 */
namespace VCPLibrary
{
	public interface IStatusDisplay
	{
		string StatusMessage
		{
			set;
			get;
		}

	}
}
