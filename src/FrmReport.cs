/*
 * A form that shows a Crystal Reports viewer filling the whole window. Callers hand it a report
 * through the public Viewer field. It opens maximized with the viewer's tool panel hidden.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CrystalDecisions.Windows.Forms;

namespace LIBRARYPANEL
{
    public class FrmReport : Form
    {
        public CrystalReportViewer Viewer;
        private System.ComponentModel.IContainer components = null;

        public FrmReport()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Viewer = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // Viewer
            // 
            this.Viewer.ActiveViewIndex = -1;
            this.Viewer.BorderStyle = BorderStyle.FixedSingle;
            this.Viewer.Cursor = Cursors.Default;
            this.Viewer.Dock = DockStyle.Fill;
            this.Viewer.Location = new Point(0, 0);
            this.Viewer.Name = "Viewer";
            this.Viewer.Size = new Size(843, 483);
            this.Viewer.TabIndex = 0;
            this.Viewer.ToolPanelView = ToolPanelViewType.None;
            // 
            // FrmReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(843, 483);
            this.Controls.Add(this.Viewer);
            this.Name = "FrmReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmReport";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
