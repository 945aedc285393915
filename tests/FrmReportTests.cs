using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono draws through libgdiplus, which crashes when two windows are drawn from
// two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LIBRARYPANEL.Tests
{
    public class FrmReportTests
    {
        [Fact]
        public void OpensMaximizedWithItsViewerFillingTheWindow()
        {
            using (var report = new FrmReport())
            {
                report.Show();
                // Mono reads WindowState back as Normal even when the window manager has maximized
                // the window, so the window's bounds are checked against the screen, once the
                // window manager has had its time.
                for (int i = 0; i < 50 && !report.Bounds.Contains(Screen.PrimaryScreen.WorkingArea); i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                Assert.True(report.Bounds.Contains(Screen.PrimaryScreen.WorkingArea));
                Assert.Equal(report.ClientRectangle, report.Viewer.Bounds);
            }
        }
    }
}
