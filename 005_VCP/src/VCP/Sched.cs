using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// The scheduler (timetable) of the profile in Module1.profile_to_configure (Form1's button16,
    /// 35, 29, 23). Form1 itself keeps the profile's timetableEnabled flag; the code names no
    /// timetable field, so the dialog shows only which profile it is for.
    /// </summary>
    public class Sched : Form
    {
        public Sched(string culture)
        {
            DialogLayout.Empty(this, DialogLayout.ForProfile("Scheduler"));
        }
    }
}
