/*
 * Keeps one fixed table of camera IO ids and hands it out through getIOlist by list kind. Each
 * entry pairs an id with the autoIOfill.eTrigger kinds to use for it and a valid flag. Every entry
 * starts with valid false, and PS_STATUS is the only kind that maps to a table.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static VCPLibrary.autoIOfill;


namespace VCPLibrary
{
	public  class CameraEvents
	{
		/// <summary>
		/// Because this is a struct, an entry read from the List is a copy; to change valid in the
		/// table, assign a new IOparamSet back at that index.
		/// </summary>
		public struct IOparamSet
		{
			public int ioId;			// IOxy		
			/// <summary>
			/// The field is readonly, but the List it refers to is not, so triggers can still be
			/// added to it or removed from it.
			/// </summary>
			public readonly List<autoIOfill.eTrigger> ioEventOn;	// IOeventOn for this IOxy
			public bool valid;			// This entry is valid and should be filled in the Camera

			public IOparamSet( int ioId_src , List<autoIOfill.eTrigger> ioEventOn_src, bool valid_src )
			{
				ioId = ioId_src;
				ioEventOn = ioEventOn_src;
				valid = valid_src;
			}
		}
		
		public enum eIOlist
		{
			PS_STATUS ,
		} ;
			

		/// <summary>
		/// Ids run in ascending order with no repeats, and each row lists Change, Hysteresis or
		/// both.
		/// </summary>
		private static List<IOparamSet> paramSet = new List<IOparamSet>
		{
			new IOparamSet( 2,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 3,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 4,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 5,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 29,   new List<eTrigger>{eTrigger.Hysteresis}, false ), 
			new IOparamSet( 34,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 88,   new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 135,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 136,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 143,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 151,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 171,  new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 172,  new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 176,   new List<eTrigger>{eTrigger.Hysteresis}, false ), 
			new IOparamSet( 409,  new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 410,  new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 411,  new List<eTrigger>{eTrigger.Change,eTrigger.Hysteresis}, false ), 
			new IOparamSet( 536,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 537,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 581,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 596,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 617,  new List<eTrigger>{eTrigger.Change, eTrigger.Hysteresis}, false ), 
			new IOparamSet( 620,  new List<eTrigger>{eTrigger.Change, eTrigger.Hysteresis}, false ), 
			new IOparamSet( 621,  new List<eTrigger>{eTrigger.Change}, false ), 
			new IOparamSet( 623,  new List<eTrigger>{eTrigger.Change, eTrigger.Hysteresis}, false ), 
			new IOparamSet( 624,  new List<eTrigger>{eTrigger.Change}, false ), 

		} ;


		/// <summary>
		/// Returns the static table itself rather than a copy, so changes a caller makes are seen
		/// by every later caller. The default branch, which returns null, is reached only by an
		/// eIOlist value cast from a number that names no member.
		/// </summary>
		public static List<IOparamSet> getIOlist( eIOlist ioList )
		{
			switch( ioList )
			{
				case eIOlist.PS_STATUS:
				  return paramSet;

				default :
					return null;
			}
		}

	}
}
