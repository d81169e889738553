using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.SystemConfiguration;

namespace LogViewer
{
    /// <summary>
    /// StuConfigForm's router tab: the STU's STURouterConfig in a property grid. The grid edits a
    /// copy; SaveChanges hands the copy to the STU (whose getter makes a fresh default each time
    /// while it has none stored) and CancelChanges takes a new copy of the STU's.
    /// </summary>
    public class RouterConfigControl : UserControl
    {
        private readonly PropertyGrid m_propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private STU m_stu;
        private STURouterConfig m_config;

        public RouterConfigControl()
        {
            Controls.Add(m_propertyGrid);
            Size = new System.Drawing.Size(830, 765);
        }

        public void LoadDevice(STU stu)
        {
            m_stu = stu;
            m_config = stu.RouterConfig.DeepClone();
            m_propertyGrid.SelectedObject = m_config;
        }

        public void SaveChanges()
        {
            m_stu.RouterConfig = m_config;
            LoadDevice(m_stu);
        }

        public void CancelChanges()
        {
            LoadDevice(m_stu);
        }
    }
}
