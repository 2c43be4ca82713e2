/*
 * UI tests that drive FormRolls the way Program starts it, against login data built with the
 * Service helpers. Each test writes a login with two fixed base areas plus some rolls, then opens
 * and shows the form and pumps pending messages. It then finds controls by name and reads the
 * grid's cells, headers and column visibility. Date, base area, update, create and folder actions
 * go through the real controls, and a header sort is triggered by calling the grid's protected
 * click handler through reflection. The form is disposed after each test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using TorneVel.RollReport.Common;
using TorneVel.RollReport.Excel;
using Xunit;

namespace TorneVel.RollReport.Tests
{
    /// <summary>The window's jobs, through FormRolls as Program starts it, under Xvfb.</summary>
    public class FormRollsTest : IDisposable
    {
        /// <summary>
        /// This is read once when the class loads, so every roll in a run is placed relative to the
        /// same day.
        /// </summary>
        private static readonly DateTime today = DateTime.Today;
        private FormRolls form;

        /// <summary>Depot 1 hides checks 4 and 5 and shows the health columns; depot 2 asks for the licence check.</summary>
        private static string login(params XElement[] rolls)
        {
            // The given rolls are appended after the fixed base areas and check settings, so every
            // test sees the same two base areas.
            return Service.write(new[] {
                Service.depot(1, "A営業所", false), Service.depot(2, "B営業所", true),
                Service.check(1, true, true), Service.check(2, false, false) }.Concat(rolls).ToArray());
        }

        private void open(string login_id)
        {
            form = new FormRolls();
            form.setLogin(login_id, Service.PASSWORD);
            form.Show();
            // DoEvents processes the messages queued by Show before any assertion runs.
            Application.DoEvents();
        }

        private T find<T>(string name) where T : Control
        {
            // This searches all descendants and requires exactly one match, so a renamed or
            // duplicated control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private DataGridView Grid { get { return find<DataGridView>("metroGridRoll"); } }

        private string[] column(string name)
        {
            // Cells are read in display order as strings; a cell whose value is not a string reads
            // as null.
            return Grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[name].Value as string).ToArray();
        }

        private bool visible(string name)
        {
            return Grid.Columns[name].Visible;
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        [Fact]
        public void OpenListsDepotsAndShowsTheFirstDepotsLinesInTimeOrder()
        {
            // Rolls 1 to 3 belong to base area 1 and are out of time order. Roll 4 belongs to base
            // area 2 and must not show while the first one is selected.
            open(login(
                Service.roll(1, 1, "W1", today.AddHours(8), "出勤"),
                Service.roll(2, 1, "W2", today.AddHours(7), "出勤"),
                Service.roll(3, 1, "W1", today.AddHours(17), "退勤"),
                Service.roll(4, 2, "W3", today.AddHours(9), "出勤")));

            var depots = find<ComboBox>("metroComboBoxBase");
            Assert.Equal(new[] { "A営業所", "B営業所" }, depots.Items.Cast<object>().Select(item => item.ToString()));
            Assert.Equal(0, depots.SelectedIndex);
            // The order is W2 at 7:00, then W1 at 8:00 and 17:00, so the grid is sorted by time
            // and not by roll id.
            Assert.Equal(new[] { "W2", "W1", "W1" }, column("ColumnWorkerName"));
            Assert.Equal(today.AddHours(7).ToString("yyyy/MM/dd HH:mm"), column("ColumnTime")[0]);
            Assert.False(visible("ColumnCheckLicense"));
            Assert.True(visible("ColumnCheck03"));
            Assert.False(visible("ColumnCheck04"));
            Assert.True(visible("ColumnBodyTemperature"));
            // The check header text comes from the selected base area's check settings.
            Assert.Equal("確認1-1", Grid.Columns["ColumnCheck01"].HeaderText);
        }

        [Fact]
        public void ChangingTheDateShowsThatDayAndEnablesPrintWhereItsBookExists()
        {
            var login_id = login(
                Service.roll(1, 1, "W1", today.AddHours(8), "出勤"),
                Service.roll(2, 1, "W2", today.AddDays(1).AddHours(8), "出勤"));
            // An empty file at tomorrow's path is enough to enable printing, since only the book's
            // existence is checked, not its content.
            var book = Report.getPath(login_id, today.AddDays(1), "A営業所", 1);
            FileUtil.createFileDirs(book);
            System.IO.File.WriteAllText(book, "");
            open(login_id);
            Assert.False(find<Button>("metroButtonPrint").Enabled);

            // Only tomorrow's roll, W2, should remain after the date moves forward one day.
            find<DateTimePicker>("metroDateTime").Value = today.AddDays(1);

            Assert.Equal(new[] { "W2" }, column("ColumnWorkerName"));
            Assert.True(find<Button>("metroButtonPrint").Enabled);
        }

        [Fact]
        public void ChangingTheDepotShowsItsLinesAndColumns()
        {
            open(login(
                Service.roll(1, 1, "W1", today.AddHours(8), "出勤"),
                Service.roll(2, 2, "W3", today.AddHours(9), "出勤")));

            // Selecting the second base area must refresh both the rows and which columns are
            // shown.
            find<ComboBox>("metroComboBoxBase").SelectedIndex = 1;

            Assert.Equal(new[] { "W3" }, column("ColumnWorkerName"));
            Assert.True(visible("ColumnCheckLicense"));
            Assert.True(visible("ColumnCheck04"));
            Assert.False(visible("ColumnBodyTemperature"));
            Assert.Equal("確認2-1", Grid.Columns["ColumnCheck01"].HeaderText);
        }

        [Fact]
        public void UpdateFetchesTheChangedServiceData()
        {
            var first = Service.roll(1, 1, "W1", today.AddHours(8), "出勤");
            var login_id = login(first);
            open(login_id);

            // The data file is replaced behind the open form; the added W2 roll appears only after
            // the update button is clicked.
            Service.rewrite(login_id, Service.depot(1, "A営業所", false), Service.check(1, true, true),
                first, Service.roll(2, 1, "W2", today.AddHours(10), "出勤"));
            find<Button>("metroButtonUpdate").PerformClick();

            Assert.Equal(new[] { "W1", "W2" }, column("ColumnWorkerName"));
        }

        [Fact]
        public void WithTheDepotGoneAfterUpdateTheDateCreateAndFolderLeaveItAlone()
        {
            var login_id = login(Service.roll(1, 1, "W1", today.AddHours(8), "出勤"));
            var book = Report.getPath(login_id, today, "A営業所", 1);
            FileUtil.createFileDirs(book);
            System.IO.File.WriteAllText(book, "");
            open(login_id);
            Assert.True(find<Button>("metroButtonPrint").Enabled);
            // The rewritten data no longer has base area 1, so after the update no base area is
            // selected (SelectedIndex -1).
            Service.rewrite(login_id, Service.depot(2, "B営業所", true), Service.check(2, false, false));
            find<Button>("metroButtonUpdate").PerformClick();
            Assert.Equal(-1, find<ComboBox>("metroComboBoxBase").SelectedIndex);

            // With no base area selected, the date change and the create and folder buttons must
            // all return without throwing, and printing ends disabled.
            find<DateTimePicker>("metroDateTime").Value = today.AddDays(1);
            find<Button>("metroButtonCreate").PerformClick();
            find<Button>("metroButtonDir").PerformClick();

            Assert.False(find<Button>("metroButtonPrint").Enabled);
        }

        [Fact]
        public void DivHeaderClickSortsAscendingThenDescending()
        {
            open(login(
                Service.roll(1, 1, "W1", today.AddHours(6), "出勤"),
                Service.roll(2, 1, "W1", today.AddHours(10), "退勤"),
                Service.roll(3, 1, "W2", today.AddHours(11), "出勤"),
                Service.roll(4, 1, "W2", today.AddHours(12), "中間")));
            // The sort is reached by invoking the protected OnColumnHeaderMouseClick with a single
            // left click on the Div column's header (row index -1).
            var click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            var args = new DataGridViewCellMouseEventArgs(Grid.Columns["ColumnDiv"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Before any click, the rows are in time order.
            Assert.Equal(new[] { "出勤", "退勤", "出勤", "中間" }, column("ColumnDiv"));

            click.Invoke(Grid, new object[] { args });
            Assert.Equal(new[] { "出勤", "出勤", "中間", "退勤" }, column("ColumnDiv"));

            // A second click on the same header reverses the first order.
            click.Invoke(Grid, new object[] { args });
            Assert.Equal(new[] { "退勤", "中間", "出勤", "出勤" }, column("ColumnDiv"));
        }
    }
}
