/*
 * Progress bar that writes its current percentage as centered text over itself after every native
 * WM_PAINT, except in marquee style. The text is drawn straight onto the control's window handle,
 * so it is redrawn each time the bar repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VCPLibrary
{
    public class PercentageProgressBar : System.Windows.Forms.ProgressBar
    {
        //Constant for Win32 paint message
        private const int WM_PAINT = 0x000F;

        protected override void WndProc(ref Message m)
        {
            
            // The native paint runs first so the text is drawn on top of the finished bar instead
            // of being painted over.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_PAINT:
                    if (this.Style != ProgressBarStyle.Marquee)
                    {
                        // Value over Maximum as a whole percent; for example, 37 of 200 gives
                        // 18.5, which Convert.ToInt32 rounds to even, giving 18.
                        int percentage = Convert.ToInt32((Convert.ToDouble(this.Value) / Convert.ToDouble(this.Maximum) * 100));
                        TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;
                        using (Graphics gr = Graphics.FromHwnd(this.Handle))
                        {
                            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
                            using (Font font = new System.Drawing.Font("Arial", (float)8.25, System.Drawing.FontStyle.Regular))
                            {
                                TextRenderer.DrawText(gr, string.Format("{0}%", percentage), font, new System.Drawing.Rectangle(0, 0, this.Width, this.Height), System.Drawing.Color.Black, flags);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
