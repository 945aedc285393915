/*
 * xUnit tests that run FrmBook_Issue in-process and check both its screen and the rows it writes.
 * The constructor loads the settings through Program.Connect, and each test opens a fresh form and
 * drives it with helpers. These choose list items with the focus set, click buttons while a timer
 * closes message boxes and collects their text, and call the grid's double-click handler by
 * reflection. Query reads the database on its own connection to check results. All tests share one
 * database, so they read loan ids back and compare counts before and after rather than assuming
 * fixed values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LIBRARYPANEL.Tests
{
    /// <summary>
    /// Drives FrmBook_Issue as Program starts it, under Xvfb, against the SQL Server stand-in on a
    /// fresh database holding src/Schema.sql's sample data (tests/run starts it).
    /// </summary>
    public class FrmBook_IssueTests : IDisposable
    {
        /// <summary>
        /// Set by Open, which every test calls first; Dispose closes it after each test.
        /// </summary>
        FrmBook_Issue form;

        public FrmBook_IssueTests()
        {
            // xUnit builds a new instance for each test, so the settings are reloaded before every
            // form is made.
            Program.Connect();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        void Open()
        {
            form = new FrmBook_Issue();
            form.Show();
            // Lets pending window messages run so the shown form has settled before any control is
            // read.
            Application.DoEvents();
        }

        T Get<T>(string name) where T : Control
        {
            // Find searches nested containers too; indexing [0] throws when no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Chooses an item as a person does: the list has the focus when it changes.</summary>
        void Choose(string list, string text)
        {
            ComboBox combo = Get<ComboBox>(list);
            combo.Focus();
            Application.DoEvents();
            combo.SelectedIndex = combo.FindStringExact(text);
        }

        string[] Items(string list)
        {
            ComboBox combo = Get<ComboBox>(list);
            // GetItemText gives the text the list shows for a data-bound item, not the item's
            // ToString.
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        /// <summary>Clicks a button and answers each message box it shows; returns their texts.</summary>
        List<string> Click(string button)
        {
            var texts = new List<string>();
            // PerformClick runs the handler synchronously, and a message box blocks it in its own
            // modal loop; this timer still ticks inside that loop, so about every 20 ms it finds
            // open boxes, records their text and closes them.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Reads the message box's private text field by reflection, so this works only
                    // where the message box is a Form named MessageBoxForm with a msgbox_text
                    // field.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            Get<Button>(button).PerformClick();
            // Disposed once the click returns, so a box shown later is not answered.
            timer.Dispose();
            return texts;
        }

        static object Query(string sql, int id = 0)
        {
            using (var cn = new SqlConnection(DataConnection.connstring))
            {
                var cmd = new SqlCommand(sql, cn);
                // @id is always bound, with 0 by default, so one helper serves queries with and
                // without it.
                cmd.Parameters.AddWithValue("@id", id);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        int Issue()
        {
            // Always the same class, student, category and book, so every loan issued here has
            // Stu_Id 3 and Book_Id 3, as the issue test checks.
            Choose("cboClass", "Class 7");
            Choose("cboSudentName", "3 (MeenaDas)");
            Choose("cboCetegory", "Mathematics");
            Choose("cboBookName", "Algebra Made Easy");
            Assert.Equal(new[] { "Book Issued Successfully" }, Click("btnIssue"));
            // No other writer runs during a test, so the highest IR_ID is the loan just issued.
            return (int)Query("select max(IR_ID) from Book_IssueRecieve");
        }

        /// <summary>Double-clicks the loan's row in the grid.</summary>
        void Load(int id)
        {
            DataGridView dgv = Get<DataGridView>("dgv");
            // Single throws unless exactly one grid row holds that id.
            int row = dgv.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IR_ID"].Value == id).Index;
            // The handler is called directly for column 0 of the found row instead of simulating a
            // mouse double-click.
            typeof(FrmBook_Issue).GetMethod("dgv_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { dgv, new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void OpensWithTheNextIssueIdTheListsAndTheOpenLoans()
        {
            Open();
            // Issuing first guarantees an open loan with a known id; reopening shows the next id
            // computed afresh, e.g. loan 7 gives "ISBN 8".
            int id = Issue();
            form.Dispose();
            Open();
            Assert.Equal("BOOK ISSUE/RECEIVE", form.Text);
            Assert.Equal("ISBN " + (id + 1), Get<TextBox>("txtIssueID").Text);
            Assert.Equal(new[] { "Class 6", "Class 7", "Class 8" }, Items("cboClass"));
            Assert.Equal(new[] { "Science", "Mathematics", "Stories" }, Items("cboCetegory"));
            foreach (string list in new[] { "cboClass", "cboSudentName", "cboCetegory", "cboBookName" })
                Assert.Equal(-1, Get<ComboBox>(list).SelectedIndex);
            DataGridView dgv = Get<DataGridView>("dgv");
            // The grid lists only loans with Status 1, the ones still out.
            Assert.Equal(Query("select count(*) from Book_IssueRecieve where Status = 1"), dgv.Rows.Count);
            Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["IR_ID"].Value == id && (string)r.Cells["Issue_Id"].Value == "ISBN " + id);
        }

        [Fact]
        public void ChoosingAClassListsItsStudents()
        {
            Open();
            Choose("cboClass", "Class 7");
            Assert.Equal(new[] { "3 (MeenaDas)", "4 (JohnPaul)" }, Items("cboSudentName"));
            Assert.Equal(-1, Get<ComboBox>("cboSudentName").SelectedIndex);
        }

        [Fact]
        public void ChoosingACategoryListsItsBooks()
        {
            Open();
            Choose("cboCetegory", "Mathematics");
            Assert.Equal(new[] { "Algebra Made Easy", "Geometry" }, Items("cboBookName"));
            Assert.Equal(-1, Get<ComboBox>("cboBookName").SelectedIndex);
        }

        [Fact]
        public void IssueSavesTheLoanClearsTheFormAndListsIt()
        {
            Open();
            string issueId = Get<TextBox>("txtIssueID").Text;
            int id = Issue();
            Assert.Equal(issueId, Query("select Issue_Id from Book_IssueRecieve where IR_ID = @id", id));
            // The four columns are joined into one string so a single query checks them; with
            // SchoolId 5 the expected text is "3 3 1 5".
            Assert.Equal("3 3 1 " + DataConnection.SchoolId, Query("select convert(varchar(9), Stu_Id) + ' ' + convert(varchar(9), Book_Id) + ' ' + convert(varchar(9), Status) + ' ' + convert(varchar(9), Sc_id) from Book_IssueRecieve where IR_ID = @id", id));
            Assert.Equal("ISBN " + (id + 1), Get<TextBox>("txtIssueID").Text);
            Assert.Null(Get<ComboBox>("cboSudentName").DataSource);
            Assert.Null(Get<ComboBox>("cboBookName").DataSource);
            Assert.Contains(Get<DataGridView>("dgv").Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["IR_ID"].Value == id);
        }

        [Fact]
        public void IssueWithAListLeftEmptySaysWhichAndSavesNothing()
        {
            Open();
            object loans = Query("select count(*) from Book_IssueRecieve");
            Assert.Equal(new[] { "Please Select Class" }, Click("btnIssue"));
            Choose("cboClass", "Class 6");
            Assert.Equal(new[] { "Please Select Student Name" }, Click("btnIssue"));
            Choose("cboSudentName", "1 (AshaRao)");
            Assert.Equal(new[] { "Please Select Book Category" }, Click("btnIssue"));
            Choose("cboCetegory", "Science");
            Assert.Equal(new[] { "Please Select Book Name" }, Click("btnIssue"));
            Assert.Equal(loans, Query("select count(*) from Book_IssueRecieve"));
        }

        [Fact]
        public void ReceiveLoadsTheLoanAndMarksItReceived()
        {
            Open();
            int id = Issue();
            Load(id);
            // Loading a loan turns Exit into Cancel, which clears the loan and re-enables the
            // lists without closing the window.
            Assert.Equal("Cancel", Get<Button>("btnExit").Text);
            Click("btnExit");
            Assert.Equal("Issue", Get<Button>("btnIssue").Text);
            Assert.True(Get<ComboBox>("cboClass").Enabled);
            Load(id);
            // Loading sets each list back to the loan's class, student, category and book by key
            // value.
            Assert.Equal(new object[] { 2, 3, 2, 3 }, new[] { "cboClass", "cboSudentName", "cboCetegory", "cboBookName" }.Select(l => Get<ComboBox>(l).SelectedValue));
            Assert.Equal("Receive", Get<Button>("btnIssue").Text);
            Assert.False(Get<ComboBox>("cboBookName").Enabled);
            Assert.Equal(new[] { "Book Recieved Successfully" }, Click("btnIssue"));
            // Receiving sets Status to 0, so the loan drops out of the grid's open loans.
            Assert.Equal(0, Query("select Status from Book_IssueRecieve where IR_ID = @id", id));
            Assert.InRange((DateTime)Query("select Recieve_Date from Book_IssueRecieve where IR_ID = @id", id), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.DoesNotContain(Get<DataGridView>("dgv").Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["IR_ID"].Value == id);
        }

        [Fact]
        public void DeleteRemovesTheLoadedLoan()
        {
            Open();
            int id = Issue();
            Load(id);
            Assert.Equal(new[] { "Data Deleted Successfully" }, Click("btnDelete"));
            Assert.Equal(0, Query("select count(*) from Book_IssueRecieve where IR_ID = @id", id));
        }

        [Fact]
        public void DeleteWithNoLoanLoadedShowsTheErrorAndDeletesNothing()
        {
            Open();
            object loans = Query("select count(*) from Book_IssueRecieve");
            List<string> messages = Click("btnDelete");
            Assert.Single(messages);
            // Only that some error was shown is checked; its wording is not asserted.
            Assert.NotEqual("Data Deleted Successfully", messages[0]);
            Assert.Equal(loans, Query("select count(*) from Book_IssueRecieve"));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Open();
            Click("btnExit");
            Assert.True(form.IsDisposed);
        }
    }
}
