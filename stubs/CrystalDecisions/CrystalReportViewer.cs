// Stand-in for the Crystal Reports viewer (CrystalDecisions.Windows.Forms), a renderer that no
// registry serves here: a plain control with the members FrmReport sets. It renders no report.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        public int ActiveViewIndex { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }
    }
}
