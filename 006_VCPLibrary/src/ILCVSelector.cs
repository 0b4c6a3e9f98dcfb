/*
 * Contract for a Windows Forms dialog shown for an LCV, exposing its manufacturer and protocol.
 */
using System.Windows.Forms;

namespace VCPLibrary
{
    public interface ILCVSelector
    {
        DialogResult ShowDialog(LCV lcv);
        string Manufacturer { get; }
        string Protocol { get; }
    }

}
