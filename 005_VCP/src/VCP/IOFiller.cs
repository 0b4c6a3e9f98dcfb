/*
 * Writes IO entries into an unmanaged profile's io array at a cursor that advances after each
 * write. The slot-number overload moves the cursor first, and any write at or past
 * Module1.IOSlotCount() is dropped.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VCPLibrary;
// The IO event trigger, ORed into the slot mask beside the used and priority bits.
using Trigger = VCPLibrary.autoIOfill.eTrigger;

namespace VCP
{
	public class IOFiller
	{
		public unsafe IOFiller(profile* p, int startAt)
		{
			index = startAt;
			prof = p;
		}

		public void AddIO(int slotNr, ushort id, Trigger trigger, bool highPriority, int average)
		{
			index = slotNr;
			AddIO(id, trigger, highPriority, average);
		}

		public unsafe void AddIO(ushort id, Trigger trigger, bool highPriority, int average)
		{
			int slotCount = Module1.IOSlotCount();
			if (index < slotCount)
			{
				prof->io[index].id = id;
				ushort mask = (ushort)trigger;
				mask |= 1;
				if (highPriority)
				{
					mask |= 2;
				}
				prof->io[index].mask = mask;
				prof->io[index].average = average;
				// The cursor advances only after a write, so a dropped entry leaves it unchanged.
				index++;
			}
		}

		private int index;

		private unsafe profile* prof;
	}
}
