/*
 * Tests the scale library panel (uc_Scale_Server) and the scale page's catalogue (uc_Device_Scale)
 * against the in-process web service, reaching private controls and handlers through Ui.Field and
 * Ui.Call. Each test starts logged in as StandInServer.User. Member changes the account's
 * membership on the server and logs in again, so pages opened afterwards read the new level from
 * Constant.LoginUser. Open keeps a single host form alive, and Dispose frees it and sets the
 * membership back to level 0 when the last login reported a higher level.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Properties;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The scale library (uc_Scale_Server) and the catalogue of the scale page (uc_Device_Scale) for the stand-in's
    /// starter account, unpaid and, through the stand-in's test call, a VIP 1 member. Its system scales: Brix,
    /// Salinity, nD and Ethylene glycol, the last for VIP 1.
    /// </summary>
    [Collection("DataTransfer web service")]
    public class ScaleLibraryTests : IDisposable
    {
        /// <summary>
        /// Expiry handed to the server together with level 0 when Dispose undoes a test's
        /// membership.
        /// </summary>
        static readonly DateTime Unpaid = new DateTime(2026, 1, 1);
        /// <summary>
        /// Form holding the page opened last; both Open and Dispose free it before it is dropped.
        /// </summary>
        Form host;

        /// <summary>
        /// xunit builds a new instance for each test, so every test starts with a fresh login and
        /// the server's current membership.
        /// </summary>
        public ScaleLibraryTests() { LogIn(); }

        public void Dispose()
        {
            if (host != null) host.Dispose();
            // Only a nonzero level triggers the reset; after it, LogIn runs again so the next
            // test's Constant.LoginUser is unpaid too.
            if (Constant.LoginUser.vip_level != 0)
            {
                StandInServer.Server.SetMembership(StandInServer.User, 0, Unpaid);
                LogIn();
            }
        }

        /// <summary>
        /// Disposing the previous host first closes the page opened before, so two pages never
        /// share the test thread's windows.
        /// </summary>
        T Open<T>(T page) where T : Control
        {
            if (host != null) host.Dispose();
            host = Host(page);
            return page;
        }

        /// <summary>
        /// The server change alone is not enough; LogIn replaces Constant.LoginUser with the
        /// server's new answer and waits for the lists it fetches.
        /// </summary>
        static void Member(short vip, DateTime until)
        {
            StandInServer.Server.SetMembership(StandInServer.User, vip, until);
            LogIn();
        }

        [Fact]
        public void ColumnClickSortsUpThenDownAndMarksOnlyThatHeader()
        {
            uc_Scale_Server uc = Open(new uc_Scale_Server());
            ListView list = Field<ListView>(uc, "listView1");
            // Reads column 1, the scale name, of each row in the order the list shows them.
            Func<string[]> names = () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();

            Call(uc, "listView1_ColumnClick", list, new ColumnClickEventArgs(1));
            // nD falls between Ethylene glycol and Salinity, so the sort ignores case; an ordinal
            // compare would put the lowercase n after S.
            Assert.Equal(new[] { "Brix", "Ethylene glycol", "nD", "Salinity" }, names());
            Assert.Equal(Resources.lb_ScaleName + " ▲", list.Columns[1].Text);
            // A second click on the same column reverses the order and turns the arrow to ▼.
            Call(uc, "listView1_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Salinity", "nD", "Ethylene glycol", "Brix" }, names());
            Assert.Equal(Resources.lb_ScaleName + " ▼", list.Columns[1].Text);
            // another column starts upwards and takes the mark
            Call(uc, "listView1_ColumnClick", list, new ColumnClickEventArgs(0));
            // Column 0 holds the category names, and column 1 gets its plain header back.
            Assert.Equal(new[] { "Antifreeze", "General", "Salt", "Sugar" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(Resources.lb_ScaleName, list.Columns[1].Text);
            Assert.EndsWith(" ▲", list.Columns[0].Text);
        }

        [Fact]
        public void PanelShowsTheMembershipTheServiceAnswersAndVipScalesAboveItAreRed()
        {
            // Sub-item 8 of the Ethylene glycol row, the one scale that needs VIP1, holds its
            // required level.
            Func<uc_Scale_Server, Color> vipCell = uc => Field<ListView>(uc, "listView1").Items.Cast<ListViewItem>()
                .Single(i => i.SubItems[1].Text == "Ethylene glycol").SubItems[8].ForeColor;

            // At level 0 the label shows VIP0, the expiry text is lb_Vip_0, and the VIP1 cell is
            // red because its level is above the user's.
            uc_Scale_Server unpaid = Open(new uc_Scale_Server());
            Assert.EndsWith("VIP0", Field<Label>(unpaid, "lb_Vip").Text);
            Assert.Equal(Resources.lb_UserTime + Resources.lb_Vip_0, Field<Label>(unpaid, "lb_UserTime").Text);
            Assert.Equal(Color.Red, vipCell(unpaid));
            Assert.Equal("VIP1", Field<ListView>(unpaid, "listView1").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Ethylene glycol").SubItems[8].Text);

            DateTime until = DateTime.Today.AddYears(1);
            Member(1, until);
            uc_Scale_Server paid = Open(new uc_Scale_Server());
            Assert.EndsWith("VIP1", Field<Label>(paid, "lb_Vip").Text);
            // The expiry is shown as yyyy-MM-dd after lb_UserTime.
            Assert.Equal(Resources.lb_UserTime + until.ToString("yyyy-MM-dd"), Field<Label>(paid, "lb_UserTime").Text);
            Assert.NotEqual(Color.Red, vipCell(paid));

            // Level 1 with a past expiry replaces the date with Err_MemberDate in red.
            Member(1, DateTime.Today.AddDays(-1));
            Label expired = Field<Label>(Open(new uc_Scale_Server()), "lb_UserTime");
            Assert.Equal(Resources.Err_MemberDate, expired.Text);
            Assert.Equal(Color.Red, expired.ForeColor);
        }

        [Fact]
        public void ScalePageCatalogueOffersVipScalesToMembersOnly()
        {
            // The scale page needs the main form; it is never hosted, so finally disposes it
            // separately from host.
            Formain main = new Formain();
            try
            {
                Func<uc_Device_Scale, string[]> offered = uc => Field<ComboBox>(uc, "cb_ScaleList").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Func<uc_Device_Scale, string[]> groups = uc => Field<ComboBox>(uc, "cb_ScaleCatagory").Items.Cast<object>().Select(o => o.ToString()).ToArray();

                uc_Device_Scale unpaid = Open(new uc_Device_Scale(main));
                // Unpaid users are offered the three free scales in catalogue order, and their
                // categories leave out Antifreeze.
                Assert.Equal(new[] { "Brix", "Salinity", "nD" }, offered(unpaid));
                Assert.DoesNotContain("Antifreeze", groups(unpaid));

                Member(1, DateTime.Today.AddYears(1));
                uc_Device_Scale paid = Open(new uc_Device_Scale(main));
                Assert.Contains("Ethylene glycol", offered(paid));
                Assert.Contains("Antifreeze", groups(paid));
            }
            finally { main.Dispose(); }
        }
    }
}
