using System.Drawing;
using System.Windows.Forms;

namespace pelriVan
{
    /// <summary>
    /// 显示网页源码
    /// </summary>
    public class frmWebSource : Form
    {
        public frmWebSource(string url, string html)
        {
            Text = "网页源码：" + url;
            ClientSize = new Size(800, 600);
            TextBox txtSource = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = html };
            Controls.Add(txtSource);
        }
    }
}
