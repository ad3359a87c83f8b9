// Stand-in for DevExpress.XtraScheduler: the week days and the check boxes that pick them.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Only the seven single days are named here, while the DevExpress WeekDays enum also names
    /// combinations such as WorkDays, WeekendDays and EveryDay; a value here can hold those only as
    /// unnamed bits.
    /// </summary>
    [Flags]
    public enum WeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
    }
}

namespace DevExpress.XtraScheduler.UI
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public DevExpress.Utils.HorzAlignment HAlignment { get; set; }
        public DevExpress.Utils.VertAlignment VAlignment { get; set; }
        public DevExpress.Utils.Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color BackColor2 { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Image Image { get; set; }
        public System.Drawing.ContentAlignment ImageAlign { get; set; }
        public TextOptions TextOptions { get; private set; }
        public AppearanceOptions Options { get; private set; }
    }

    /// <summary>
    /// One check box a week day, Monday first.
    /// </summary>
    public class WeekDaysCheckEdit : FlowLayoutPanel, ISupportInitialize
    {
        private static readonly WeekDays[] Order = { WeekDays.Monday, WeekDays.Tuesday, WeekDays.Wednesday, WeekDays.Thursday, WeekDays.Friday, WeekDays.Saturday, WeekDays.Sunday };
        private static readonly string[] Names = { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" };

        public WeekDaysCheckEdit()
        {
            Appearance = new AppearanceObject();
            for (int i = 0; i < Order.Length; i++)
                Controls.Add(new CheckBox { Text = Names[i], Tag = Order[i], AutoSize = true });
        }

        public AppearanceObject Appearance { get; private set; }

        public WeekDays WeekDays
        {
            get
            {
                WeekDays days = 0;
                foreach (CheckBox box in Controls)
                    if (box.Checked)
                        days |= (WeekDays)box.Tag;
                return days;
            }
            set
            {
                foreach (CheckBox box in Controls)
                    box.Checked = (value & (WeekDays)box.Tag) != 0;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
