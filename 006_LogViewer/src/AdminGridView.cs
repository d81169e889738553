using System;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// Read-only list of one admin section's items for SectionHost. The host binds the section's
    /// remote list to DataBindingSource, and a double-click on a row raises
    /// IErrorHandler.DataSourceChanged, as the other section lists do through DoubleClick.
    /// </summary>
    public class AdminGridView : UserControl, IErrorHandler
    {
        private readonly BindingSource m_bindingSource = new BindingSource();

        /// <param name="columns">Property name and caption pairs, one pair per column.</param>
        public AdminGridView(Type itemType, params string[] columns)
        {
            m_bindingSource.DataSource = itemType;
            DataGridView grid = FieldTable.Grid(itemType, true, columns);
            grid.DataSource = m_bindingSource;
            grid.CellDoubleClick += (sender, e) => OnDoubleClick(e);
            Controls.Add(grid);
            Size = new System.Drawing.Size(743, 326);
        }

        public BindingSource DataBindingSource
        {
            get { return m_bindingSource; }
        }

        /// <summary>
        /// A delete that conflicts with a constraint (SQL Server error 547: the item is still in
        /// use) is explained here; every other exception is left to the caller.
        /// </summary>
        public bool HandleError(Exception exception)
        {
            System.Data.SqlClient.SqlException e = exception as System.Data.SqlClient.SqlException;
            if (e == null || e.Number != 547)
            {
                return false;
            }
            MessageBox.Show(string.Format("'{0}' is still in use and cannot be deleted.", m_bindingSource.Current));
            return true;
        }

        event EventHandler IErrorHandler.DataSourceChanged
        {
            add { DoubleClick += value; }
            remove { DoubleClick -= value; }
        }
    }

    /// <summary>The plans section's list.</summary>
    public class PlanGridView : AdminGridView
    {
        public PlanGridView()
            : base(typeof(MIPCommon.Domain.Plan), "PlanName", "Name", "BillingCode", "Billing Code", "MonthlyCost", "Monthly Cost",
                   "IsSingleSim", "Single SIM", "EnableGSM", "GSM", "Comment", "Comment")
        {
        }
    }

    /// <summary>The users section's list.</summary>
    public class UserListControl : AdminGridView
    {
        public UserListControl()
            : base(typeof(MIPCommon.Domain.DBUser), "UserName", "User Name", "FullName", "Full Name", "Description", "Description",
                   "Bureau", "Bureau", "IsAdmin", "Administrator", "IsDisabled", "Disabled", "IsLockedOut", "Locked Out")
        {
        }
    }

    /// <summary>The up/down data packages section's list.</summary>
    public class UpdownGridView : AdminGridView
    {
        public UpdownGridView()
            : base(typeof(MIPCommon.Domain.UpdownDataPackages), "Name", "Name", "BillingCode", "Billing Code", "DataMB", "Data (MB)",
                   "Price", "Price")
        {
        }
    }
}
