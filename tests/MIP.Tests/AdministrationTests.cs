using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using IR.RPC;
using LogViewer;
using MIPCommon.Binding;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using Xunit;

namespace MIP.Tests
{
    [Collection("Client")]
    public class AdministrationTests
    {
        private readonly ClientFixture m_client;

        public AdministrationTests(ClientFixture client)
        {
            m_client = client;
        }

        /// <summary>
        /// Logs the fixture in on every read, so each test gets a live session even if an earlier
        /// test closed it.
        /// </summary>
        private IProcessorRPCRoot Root
        {
            get
            {
                m_client.LogIn();
                return m_client.Session.ProcessorRoot;
            }
        }

        /// <summary>
        /// Opens a connection of its own, apart from the fixture's session. Authenticate throws
        /// SecurityException when the password's hash doesn't match the stored one.
        /// </summary>
        private IProcessorRPCRoot LogIn(string password)
        {
            var connection = new ClientRPCConnection();
            connection.Connect(m_client.Processor.EndPoint);
            return connection.GetDefaultHandler<IProcessorLogin>().Authenticate(new LoginParameters("tester", password, LoginClientType.MIPClient));
        }

        [Fact]
        public void SectionListAddsChangesAndDeletesAnItem()
        {
            var profiles = new RemoteBindingList<NetworkProfile>(Root.GetRemoteCollection<NetworkProfile>());
            Assert.Empty(profiles);
            var editor = new NetworkProfileEditor();
            var host = new SectionHost();
            host.SetDataSource(typeof(NetworkProfile), profiles, new NetworkProfileView(), editor);

            // The host's Add on the empty list shows the new item in the editor.
            host.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(item => item.Text == "Add").PerformClick();
            Assert.True(editor.Enabled);
            NetworkProfile profile = profiles.Single();
            profile.ProfileName = "Basic";
            // Each AcceptChanges saves the item through the remote collection. The second save
            // must update the same ID rather than add a record, so a fresh collection reads back
            // "Premium".
            profile.AcceptChanges();
            profile.ProfileName = "Premium";
            profile.AcceptChanges();
            Assert.Equal("Premium", Root.GetRemoteCollection<NetworkProfile>().GetItem(profile.ID).ProfileName);

            profiles.Remove(profile);
            // An item added and removed without ever being saved has an ID the store doesn't hold,
            // and its delete must do nothing rather than fail.
            profiles.Remove((NetworkProfile)profiles.AddNew());
            Assert.Null(Root.GetRemoteCollection<NetworkProfile>().GetItem(profile.ID));
            Assert.Empty(Root.GetRemoteCollection<NetworkProfile>().GetItems());
        }

        [Fact]
        public void SavedPathMapComesBack()
        {
            IDataContext context = Root.GetRemoteDataContext();
            // Noted before the path map is set, so that a SystemConfigGlobal that first appears
            // during the test can be deleted afterwards.
            bool hadGlobal = context.GetFirstItem(typeof(SystemConfigGlobal), null) != null;
            IPathRLMapAdmin admin = m_client.Session.PathRLMapAdmin;
            PathRLMapConfiguration original = admin.GetRLPathMapConfiguration();
            admin.SetRLPathMapConfiguration(new PathRLMapConfiguration { PathRLMapEntries = new List<PathRLMap>(), EnablePathRLMap = true });

            // Two items typed into the grid's new-item row, then saved as the control's save button does.
            PathRLMapConfiguration back;
            using (var form = new Form())
            {
                var control = new PathRLMapControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.Reload();
                DataGridView grid = Descendants(control).OfType<DataGridView>().Single();
                foreach (string[] typed in new[] { new[] { "2", "40" }, new[] { "3", "41" } })
                {
                    // The new-item row moves down after each row is typed, so its index is read
                    // again for every entry. Column 1, the path, is never typed, so both entries
                    // come back as TenBaseT.
                    int row = grid.NewRowIndex;
                    TypeIntoCell(grid, row, 0, typed[0]);
                    TypeIntoCell(grid, row, 2, typed[1]);
                }
                control.AcceptChanges2();
                back = admin.GetRLPathMapConfiguration();
            }

            // The configuration is restored before any assertion runs, so a failing assertion
            // still leaves the store as it was found.
            admin.SetRLPathMapConfiguration(original);
            if (!hadGlobal)
                context.DeleteItem(context.GetFirstItem(typeof(SystemConfigGlobal), null));
            Assert.True(back.EnablePathRLMap);
            // Sorted before comparing, since the saved entries need not come back in the order
            // they were typed.
            Assert.Equal(new[] { "2 TenBaseT 40", "3 TenBaseT 41" }, back.PathRLMapEntries.Select(entry => entry.RxTaskID + " " + entry.Path + " " + entry.RLOffset).OrderBy(text => text));
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Depth first: each child comes just before its own descendants.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        private static void TypeIntoCell(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) selects the cell's text, so setting the editing control's text
            // replaces it. EndEdit then commits the value to the row.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void ChangedPasswordIsTheOnlyOneThatLogsIn()
        {
            IAuthenticationAdmin admin = Root.ProcessorServices.AuthenticationAdmin;
            // The old hash must match the stored one, so "wrong" is refused and the password is
            // left unchanged.
            Assert.Throws<SecurityException>(() => admin.ChangePassword(LoginParameters.ComputePasswordHash("tester", "wrong"), LoginParameters.ComputePasswordHash("tester", "fresh")));

            admin.ChangePassword(LoginParameters.ComputePasswordHash("tester", "secret"), LoginParameters.ComputePasswordHash("tester", "fresh"));
            try
            {
                Assert.Throws<SecurityException>(() => LogIn("secret"));
                Assert.Equal("tester", LogIn("fresh").SessionUser.UserName);
            }
            finally
            {
                // Restores "secret", which the fixture and the other tests log in with.
                admin.ChangePassword(LoginParameters.ComputePasswordHash("tester", "fresh"), LoginParameters.ComputePasswordHash("tester", "secret"));
            }
        }

        [Fact]
        public void LicenceRefusesAKey()
        {
            IRPCLicensing licensing = Root.ProcessorServices.LicenseManager;

            Assert.False(licensing.EnterLicenseKey("ABCD1234EFGH5678"));
            Assert.Equal("Unlicensed", licensing.LicenseInfo.LicenseStatus);
        }

        [Fact]
        public void AdministratorHoldsEverySectionRightAndOtherUsersOnlyTheirOwn()
        {
            var admin = new DBUser { IsAdmin = true };
            var planner = new DBUser { AdminPlans = true };

            Assert.True(new[] { admin.AdminGeneral, admin.AdminUsers, admin.AdminBureaus, admin.AdminMessages, admin.AdminPlans,
                admin.AdminNetworkProfile, admin.AdminRLMapping, admin.CanUseSystemDiagnostics }.All(right => right));
            Assert.Equal(new[] { true, false, false }, new[] { planner.AdminPlans, planner.AdminUsers, planner.AdminGeneral });
        }

        [Fact]
        public void StoredPasswordMatchesTheLoginsHashOfTheNewPasswordOnly()
        {
            var user = new DBUser("Tester", "secret");
            user.SetPassword("fresh");

            // The user was created as "Tester", yet a login typed as "TESTER" must still match the
            // new password.
            Assert.True(user.CheckPasswordHash(new LoginParameters("TESTER", "fresh", LoginClientType.MIPClient).Password));
            Assert.False(user.CheckPasswordHash(new LoginParameters("tester", "secret", LoginClientType.MIPClient).Password));
            Assert.True(user.CheckPassword("fresh"));
        }
    }
}
