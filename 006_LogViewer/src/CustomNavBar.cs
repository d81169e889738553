using DevExpress.XtraNavBar;

namespace LogViewer
{
    /// <summary>
    /// The navigation bar of the status panels (NavigationControl, StatusPanelControl), on the
    /// control library's NavBarControl.
    /// </summary>
    public class CustomNavBar : NavBarControl
    {
    }
}
