/*
 * Checks that logged errors are stored with their source, message and local time, and that the
 * error log form shows, clears and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

// Every test shares the program's ErrorLog.xml.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ILeftMyPhoneAtHomeMobile.Tests
{
    public class ErrorLogTests
    {
        public ErrorLogTests()
        {
            // xUnit builds a new instance for each test, so every test starts with no
            // ErrorLog.xml.
            DataAccess.DeleteAllErrorMessages();
        }

        [Fact]
        public void LogErrorStoresEachEntryWithItsLocalTime()
        {
            DateTime before = DateTime.Now;
            Utility.LogError("first", "one");
            Utility.LogError("second", "two");

            DataTable errors = DataAccess.GetErrors();
            Assert.Equal(2, errors.Rows.Count);
            Assert.Equal(new object[] { "first", "one" }, new[] { errors.Rows[0]["ErrorSource"], errors.Rows[0]["ErrorMessage"] });
            Assert.Equal(new object[] { "second", "two" }, new[] { errors.Rows[1]["ErrorSource"], errors.Rows[1]["ErrorMessage"] });
            DateTime stamp = (DateTime)errors.Rows[1]["ErrorDate"];
            // The stamp is only checked to fall within a second either side of the two calls, not
            // for an exact time.
            Assert.InRange(stamp, before.AddSeconds(-1), DateTime.Now.AddSeconds(1));
        }

        [Fact]
        public void ErrorLogFormShowsClearsAndCancels()
        {
            Utility.LogError("source", "message");
            using (ErrorLogForm form = new ErrorLogForm())
            {
                // The grid is expected to be the form's first control.
                DataGrid grid = (DataGrid)form.Controls[0];
                Assert.Equal(1, ((DataTable)grid.DataSource).Rows.Count);

                // The form is shown without being modal so that Visible and the close on cancel
                // can be checked.
                form.Show();
                form.Menu.MenuItems[0].PerformClick();
                Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);
                Assert.Equal(0, DataAccess.GetErrors().Rows.Count);
                // Clearing the log must leave the form open.
                Assert.True(form.Visible);

                form.Menu.MenuItems[1].PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                // Closing a form that was shown without being modal disposes it.
                Assert.True(form.IsDisposed);
            }
        }
    }
}
