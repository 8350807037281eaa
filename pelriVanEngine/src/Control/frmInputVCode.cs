/*
 * Downloads and shows a captcha image taken from a page fragment or a plain address, sending the
 * page's cookie with the request. OK hands the typed text, together with the XPath given to
 * iniData, to RVCode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace pelriVanEngine.Control
{
    /// <summary>
    /// 输入验证码：显示验证码图片，输入的验证码交回登录步骤
    /// </summary>
    public class frmInputVCode : Form
    {
        public delegate void ReturnVCode(string code, string xPath);
        public ReturnVCode RVCode;

        private PictureBox picVCode;
        private TextBox txtVCode;
        private Button cmdOK;
        private Button cmdCancel;
        private string m_xPath;

        public frmInputVCode()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// imgHtml是验证码图片所在的网页片断（或图片地址），cookie随图片请求一起发送
        /// </summary>
        public void iniData(string imgHtml, string cookie, string xPath)
        {
            m_xPath = xPath;
            // Takes the src value. For example, img src="v.png?a=1&amp;b=2" becomes v.png?a=1&b=2
            // after HTML decoding. Without a src, the whole trimmed string is used as the address.
            Match m = Regex.Match(imgHtml, @"src\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase);
            string url = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : imgHtml.Trim();
            WebClient client = new WebClient();
            try
            {
                // A null proxy makes WebClient connect directly.
                client.Proxy = null;
                client.Headers[HttpRequestHeader.Cookie] = cookie;
                picVCode.Image = Image.FromStream(new MemoryStream(client.DownloadData(url)));
            }
            catch (Exception)
            {
                // Any download or image-decoding failure leaves the picture empty, and the text
                // box can still be used.
                picVCode.Image = null;
            }
            client.Dispose();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (RVCode != null)
                RVCode(txtVCode.Text, m_xPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.picVCode = new PictureBox();
            this.txtVCode = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();

            this.picVCode.Location = new Point(10, 10);
            this.picVCode.Size = new Size(160, 50);
            this.picVCode.SizeMode = PictureBoxSizeMode.Zoom;

            this.txtVCode.Location = new Point(10, 70);
            this.txtVCode.Size = new Size(160, 20);

            this.cmdOK.Location = new Point(180, 10);
            this.cmdOK.Size = new Size(70, 25);
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);

            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(180, 45);
            this.cmdCancel.Size = new Size(70, 25);
            this.cmdCancel.Text = "取消";

            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(260, 120);
            this.Controls.Add(this.picVCode);
            this.Controls.Add(this.txtVCode);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "输入验证码";
            this.ResumeLayout(false);
        }
    }
}
