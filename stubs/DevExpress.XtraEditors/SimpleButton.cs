// Stand-in for DevExpress.XtraEditors.SimpleButton, which no registry here serves:
// only the members that TaldaVia calls, on top of the Windows Forms button, which
// shows Text and Image and raises Click (PerformClick too).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Office2003 }
}

namespace DevExpress.XtraEditors
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public Controls.BorderStyles ButtonStyle { get; set; }

        // The text is drawn in Appearance.Font when Appearance.Options.UseFont is set.
        public override Font Font
        {
            get { return Appearance.Options.UseFont && Appearance.Font != null ? Appearance.Font : base.Font; }
            set { base.Font = value; }
        }
    }
}
