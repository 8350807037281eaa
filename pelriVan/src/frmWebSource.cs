/*
 * Shows a page's HTML in a read-only, unwrapped, scrollable text box that fills the window, with
 * the URL in the title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace pelriVan
{
    /// <summary>
    /// 显示网页源码
    /// </summary>
    public class frmWebSource : Form
    {
        private TextBox txtSource;

        public frmWebSource(string url, string html)
        {
            // Must run first, because it creates txtSource.
            this.InitializeComponent();
            this.Text = "网页源码：" + url;
            this.txtSource.Text = html;
        }

        private void InitializeComponent()
        {
            this.txtSource = new TextBox();
            this.SuspendLayout();

            this.txtSource.Dock = DockStyle.Fill;
            this.txtSource.Multiline = true;
            this.txtSource.Name = "txtSource";
            this.txtSource.ReadOnly = true;
            this.txtSource.ScrollBars = ScrollBars.Both;
            this.txtSource.WordWrap = false;

            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.txtSource);
            this.Name = "frmWebSource";
            this.ResumeLayout(false);
        }
    }
}
