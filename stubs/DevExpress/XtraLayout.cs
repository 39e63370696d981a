// Stand-in for DevExpress layout groups and the flyout panel (no registry serves DevExpress),
// built on GroupBox and Panel.
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : GroupBox
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value == LayoutVisibility.Always; }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never
    }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// A panel that stays hidden until ShowBeakForm shows it above its siblings.
    /// </summary>
    public class FlyoutPanel : Panel
    {
        public FlyoutPanel()
        {
            Visible = false;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public bool IsPopupOpen { get; private set; }

        public void ShowBeakForm()
        {
            IsPopupOpen = true;
            Visible = true;
            BringToFront();
        }

        public void HideBeakForm()
        {
            IsPopupOpen = false;
            Visible = false;
        }
    }
}
