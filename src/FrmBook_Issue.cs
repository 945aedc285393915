/*
 * Records book loans and returns in the Book_IssueRecieve table. The dropdowns and the grid are
 * filled by ADO.NET adapters over the shared DataConnection.cn. Issuing, receiving and deleting go
 * through a LINQ to SQL context, which gets the same connection string on load. Picking a class
 * loads its students and picking a category loads its books. Double-clicking a grid row puts the
 * form in receive mode, and clear() puts it back in issue mode; the texts of btnIssue and btnExit
 * are the only record of which mode is active.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace LIBRARYPANEL
{
    public partial class FrmBook_Issue : Form
    {
        public FrmBook_Issue()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// One context per form, opened in the Load handler and then used by fillcboBook and by the
        /// delete, issue and receive actions.
        /// </summary>
        DataClasses1DataContext context = new DataClasses1DataContext();

        /// <summary>
        /// Checks class, student, category and book in that order. It stops at the first empty
        /// combo, marks it with the error provider, shows a message and returns false.
        /// </summary>
        private bool validation()
        {
            if (cboClass.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboClass, "Select Class ");
                MessageBox.Show("Please Select Class");
                return false;
            }
            if (cboSudentName.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboSudentName, "Select Student Name");
                MessageBox.Show("Please Select Student Name");
                return false;
            } 
            if (cboCetegory.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboCetegory, "Select Category");
                MessageBox.Show("Please Select Book Category");
                return false;
            } 
            if (cboBookName.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboBookName, "Select Book Name");
                MessageBox.Show("Please Select Book Name");
                return false;
            }
            return true;
        }

        private void FrmBook_Issue_Load(object sender, EventArgs e)
        {
            // The connection string is copied before the connection is opened, because a
            // SqlConnection only accepts a new string while it is closed.
            context.Connection.ConnectionString = DataConnection.cn.ConnectionString;
             if (context.Connection.State == System.Data.ConnectionState.Closed) context.Connection.Open();
            filltxtID();
            fillcboClass();
            fillcboCategory();
            fillGrid();
            // Binding a DataSource selects the first row, so every combo is reset to no selection.
            // The SelectedIndexChanged handlers ignore these changes because the combos do not
            // have focus.
            cboBookName.SelectedIndex = -1;
            cboCetegory.SelectedIndex = -1;
            cboClass.SelectedIndex = -1;
            cboSudentName.SelectedIndex = -1;
            
        }

        /// <summary>
        /// Returns the form to issue mode. The "0" in txtIR_ID means no grid row is loaded.
        /// </summary>
        private void clear()
        {
            txtIR_ID.Text = "0";
            cboBookName.SelectedIndex = -1;
            cboCetegory.SelectedIndex = -1;
            cboClass.SelectedIndex = -1;
            cboSudentName.SelectedIndex = -1;
            btnExit.Text = "Exit";
            btnIssue.Text = "Issue";
            // Removing these DataSources leaves the student and book lists empty until a class and
            // a category are picked again.
            cboSudentName.DataSource = null;
            cboBookName.DataSource = null;
            dtpReturnDate.Value = System.DateTime.Now;
            dtpIssueDate.Value = System.DateTime.Now;
           
            // The next id is recomputed because an issue may have just added a row.
            filltxtID();
            cboClass.Enabled = true;
            cboCetegory.Enabled = true;
            cboBookName.Enabled = true;
            cboSudentName.Enabled = true;
        }

        private void filltxtID()
        {
            // Builds the next display id from the highest IR_ID plus one. An empty table gives
            // "ISBN 1", and a maximum of 41 gives "ISBN 42".
            SqlDataAdapter da = new SqlDataAdapter("select 'ISBN '+CONVERT(varchar(20), isnull( max(IR_ID),0)+1) as id from Book_IssueRecieve", DataConnection.cn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                txtIssueID.Text = dt.Rows[0]["id"].ToString();
            }
        }

        private void fillGrid()
        {
            // The loans still out (Status 1), with the ids that dgv_CellDoubleClick reads and the
            // student's and the book's names beside them.
            SqlDataAdapter da = new SqlDataAdapter("select BI.IR_ID, BI.Issue_Id, S.CLASS_Id as Class_ID, BI.Stu_Id, S.FNAME+' '+S.LNAME as Student, B.BK_CATID, BI.Book_Id, B.BOOK_NAME, BI.Issue_Date, BI.Return_Date from Book_IssueRecieve BI join Stu_Registration S on S.STU_ID=BI.Stu_Id join Book_Registration B on B.BOOK_ID=BI.Book_Id where BI.Status=@status", DataConnection.cn);
            // Issuing sets Status to 1 and receiving sets it to 0, so received books drop out of
            // the grid.
            da.SelectCommand.Parameters.AddWithValue("@status", 1);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dgv.DataSource = dt;
        }

        private void fillcboClass()
        {
            SqlDataAdapter da = new SqlDataAdapter("select  Class_ID, CLASS from Class_Master", DataConnection.cn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cboClass.DataSource = dt;
            cboClass.ValueMember = "Class_ID";
            cboClass.DisplayMember = "CLASS";   
            
        }

        private void fillcboCategory()
        {
            SqlDataAdapter da = new SqlDataAdapter("select BK_CATID,BK_CATNAME from dbo.BkCategory_Master", DataConnection.cn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cboCetegory.DataSource = dt;
            cboCetegory.ValueMember = "BK_CATID";
            cboCetegory.DisplayMember = "BK_CATNAME";
        }

        private void fillcboStudent()
        {
            // Each student's label is the id followed by FNAME and LNAME joined directly, e.g. 12,
            // "Ann", "Lee" gives "12 (AnnLee)".
            SqlDataAdapter da = new SqlDataAdapter("select ISNULL(STU_ID,0) as id, convert(varchar(50),ISNULL(STU_ID,0))+' ('+FNAME +LNAME+')' as stu from Stu_Registration where CLASS_id=@classId", DataConnection.cn);
            // With no class selected the parameter is DBNull, and under default ANSI null handling
            // "CLASS_id = NULL" matches no rows, so the list comes back empty.
            da.SelectCommand.Parameters.AddWithValue("@classId", cboClass.SelectedValue ?? DBNull.Value);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cboSudentName.DataSource = dt;
            cboSudentName.ValueMember = "id";
            cboSudentName.DisplayMember = "stu";
        }

        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user's choice reloads the students. Code that sets the class, as in the grid
            // double-click, must call fillcboStudent itself.
            if (cboClass.Focused != true) return;
            fillcboStudent();
            cboSudentName.SelectedIndex = -1;
        }

        private void fillcboBook()
        {
            // Lists the books of the chosen category. The query runs when it is bound as the
            // DataSource, and it expects SelectedValue to hold a number.
            var bookQuery = from BR in context.Book_Registrations
                                    where BR.BK_CATID == int.Parse(cboCetegory.SelectedValue.ToString())
                                    select new
                                    {
                                        BOOK_NAME = BR.BOOK_NAME,
                                        BOOK_ID = BR.BOOK_ID
                                    };

            cboBookName.DataSource = bookQuery;
            cboBookName.DisplayMember = "BOOK_NAME";
            cboBookName.ValueMember = "BOOK_ID";
            cboBookName.SelectedIndex = -1;
        }

        private void cboCetegory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCetegory.Focused != true) return;
            fillcboBook();
        }

       private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            txtIR_ID.Text = dgv.Rows[e.RowIndex].Cells["IR_ID"].Value.ToString();
            txtIssueID.Text = dgv.Rows[e.RowIndex].Cells["Issue_Id"].Value.ToString();
            // The focus guard skips the change handler here, so the students are loaded explicitly
            // before the student id can be selected.
            cboClass.SelectedValue = int.Parse(dgv.Rows[e.RowIndex].Cells["Class_ID"].Value.ToString());
            fillcboStudent();

       cboSudentName.SelectedValue = int.Parse(dgv.Rows[e.RowIndex].Cells["Stu_Id"].Value.ToString());
            cboCetegory.SelectedValue = int.Parse(dgv.Rows[e.RowIndex].Cells["BK_CATID"].Value.ToString());
            // Same reason as for the students: the books must be loaded before Book_Id can be
            // selected.
            fillcboBook();
            cboBookName.SelectedValue = int.Parse(dgv.Rows[e.RowIndex].Cells["Book_Id"].Value.ToString());
            dtpIssueDate.Value = Convert.ToDateTime(dgv.Rows[e.RowIndex].Cells["Issue_Date"].Value.ToString());
            dtpReturnDate.Value = Convert.ToDateTime(dgv.Rows[e.RowIndex].Cells["Return_Date"].Value.ToString());
            // Switches to receive mode and locks the combos so the loaded loan cannot be edited.
            btnIssue.Text = "Receive";
            btnExit.Text = "Cancel";
            cboBookName.Enabled = false;
            cboCetegory.Enabled = false;
            cboClass.Enabled = false;
            cboSudentName.Enabled = false;
            dtpIssueDate.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // In receive mode the button reads "Cancel" and resets the form instead of closing it.
            if (btnExit.Text == "Exit") this.Close();
            else clear();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the row whose IR_ID is in txtIR_ID. If no row matches, for example when
                // it still holds "0", Single throws and the message box shows the error.
                Book_IssueRecieve u = context.Book_IssueRecieves.Single(d => d.IR_ID == int.Parse(txtIR_ID.Text));
                context.Book_IssueRecieves.DeleteOnSubmit(u);
                context.SubmitChanges();
                MessageBox.Show("Data Deleted Successfully");
                clear();
                fillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

      private void btnIssue_Click(object sender, EventArgs e)
        {
            // The error icon is cleared once the user has closed the message box.
            if (validation() !=true )
            {
                errorProvider1.Clear();
                return;
            }

            // The button text, set by the double-click handler or by clear(), decides between a
            // new loan and a return.
            if (btnIssue.Text ==  "Issue")
            {
                try
                {
                    // Recieve_Date starts out as the planned return date. Status 1 keeps the loan
                    // in the grid until it is received.
                    Book_IssueRecieve b = new Book_IssueRecieve
                    {
                        IR_ID = int.Parse (txtIR_ID.Text) ,
                        Issue_Id = txtIssueID.Text,
                        Stu_Id = int.Parse(cboSudentName.SelectedValue.ToString()),
                        Book_Id =int.Parse(cboBookName.SelectedValue.ToString()),
                        Issue_Date = dtpIssueDate.Value,
                        Return_Date = dtpReturnDate.Value,
                       Recieve_Date  = dtpReturnDate.Value,
                       Status  = 1,
                       Sc_id = DataConnection.SchoolId
                    };

                
                    context.Book_IssueRecieves.InsertOnSubmit(b);
                    context.SubmitChanges();
                    MessageBox.Show("Book Issued Successfully");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else
            {
                try
                {
                    // Reloads the loaded loan by IR_ID, stamps the current time as the receive
                    // date and sets Status to 0 to close it.
                    Book_IssueRecieve b = context.Book_IssueRecieves.Single(x => x.IR_ID == int.Parse(txtIR_ID.Text));
                    b.Recieve_Date  = System.DateTime.Now;
                   b.Status  = 0;
                    context.SubmitChanges();
                    MessageBox.Show("Book Recieved Successfully");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            
            // Runs after success or failure alike, so the form always returns to issue mode with a
            // fresh id and grid.
            clear();
            fillGrid();
        }
    }
}
