/*
 * Checked list box that draws an item's text in red when the parameter set at the same index is
 * not marked valid, using its own list filled by SetParamList.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using static VCPLibrary.CameraEvents;
using System.Linq;

namespace VCPLibrary {
    public class CustomCheckedListBox : CheckedListBox {
        private List<IOparamSet> paramSetLocal = new List<IOparamSet>();

        /// <summary>
        /// Replaces the held sets; later changes to the caller's list are not seen, but the set
        /// objects themselves are shared.
        /// </summary>
        public void SetParamList(List<IOparamSet> param_src) {
            paramSetLocal.Clear();
            paramSetLocal.AddRange(param_src);
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            Color c;
            if (e.Index >= 0) {
                c = e.ForeColor;
                // Items past the end of the set list keep the normal colour.
                if (e.Index >= 0 && e.Index < paramSetLocal.Count) {
                    c = paramSetLocal[e.Index].valid ? e.ForeColor : Color.Red;
                }
            } else {
                c = e.ForeColor;
            }

            var piped = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, c, e.BackColor);
            base.OnDrawItem(piped);
        }
    }
}
