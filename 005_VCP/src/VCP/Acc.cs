using System;
using System.Windows.Forms;
namespace VCP
{
public partial class Acc : Form
	{
		/// <summary>
		/// Stores the enable flag as one signed byte at offset 224 of the profile block: 1 when
		/// checked, 0 when cleared.
		/// </summary>
		private unsafe void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox1.Checked)
			{
				*(sbyte*)((byte*)Module1.profile_for_config + 224) = 1;
			}
			else
			{
				*(sbyte*)((byte*)Module1.profile_for_config + 224) = 0;
			}
		}

		/// <summary>
		/// Hides instead of closing, so the same form instance and its control values stay
		/// available to show again.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			base.Hide();
		}

		/// <summary>
		/// The five numeric fields fill consecutive 4-byte unsigned slots (the boxes reach 4000000000)
		/// at offsets 228, 232, 236, 240 and 244: X, Y, Z deltas, then start and stop timeouts.
		/// </summary>
		private unsafe void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			decimal value = this.numericUpDown1.Value;
			*(uint*)((byte*)Module1.profile_for_config + 228) = decimal.ToUInt32(value);
		}

		private unsafe void numericUpDown2_ValueChanged(object sender, EventArgs e)
		{
			decimal value = this.numericUpDown2.Value;
			*(uint*)((byte*)Module1.profile_for_config + 232) = decimal.ToUInt32(value);
		}

		private unsafe void numericUpDown3_ValueChanged(object sender, EventArgs e)
		{
			decimal value = this.numericUpDown3.Value;
			*(uint*)((byte*)Module1.profile_for_config + 236) = decimal.ToUInt32(value);
		}

		private unsafe void numericUpDown4_ValueChanged(object sender, EventArgs e)
		{
			decimal value = this.numericUpDown4.Value;
			*(uint*)((byte*)Module1.profile_for_config + 240) = decimal.ToUInt32(value);
		}

		private unsafe void numericUpDown5_ValueChanged(object sender, EventArgs e)
		{
			decimal value = this.numericUpDown5.Value;
			*(uint*)((byte*)Module1.profile_for_config + 244) = decimal.ToUInt32(value);
		}

		/// <summary>
		/// Shows the profile's values: the enable flag at 224 and the five slots at 228-244.
		/// </summary>
		private unsafe void Acc_Load(object sender, EventArgs e)
		{
			byte* profile = (byte*)Module1.profile_for_config;
			NumericUpDown[] boxes = { numericUpDown1, numericUpDown2, numericUpDown3, numericUpDown4, numericUpDown5 };
			checkBox1.Checked = *(sbyte*)(profile + 224) == 1;
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Value = *(uint*)(profile + 228 + 4 * i);
		}
	}
}
