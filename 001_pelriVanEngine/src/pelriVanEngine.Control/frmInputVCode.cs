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

        private PictureBox picVCode = new PictureBox();
        private TextBox txtVCode = new TextBox();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();
        private string m_xPath;

        public frmInputVCode()
        {
            Text = "输入验证码";
            ClientSize = new Size(260, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            picVCode.SetBounds(10, 10, 160, 50);
            picVCode.SizeMode = PictureBoxSizeMode.Zoom;
            txtVCode.SetBounds(10, 70, 160, 20);
            cmdOK.SetBounds(180, 10, 70, 25);
            cmdOK.Text = "确定";
            cmdOK.Click += cmdOK_Click;
            cmdCancel.SetBounds(180, 45, 70, 25);
            cmdCancel.Text = "取消";
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { picVCode, txtVCode, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        /// <summary>
        /// imgHtml是验证码图片所在的网页片断（或图片地址），cookie随图片请求一起发送
        /// </summary>
        public void iniData(string imgHtml, string cookie, string xPath)
        {
            m_xPath = xPath;
            Match m = Regex.Match(imgHtml, @"src\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase);
            string url = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : imgHtml.Trim();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Proxy = null;
                    client.Headers[HttpRequestHeader.Cookie] = cookie;
                    picVCode.Image = Image.FromStream(new MemoryStream(client.DownloadData(url)));
                }
            }
            catch (Exception)
            {
                picVCode.Image = null;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (RVCode != null)
                RVCode(txtVCode.Text, m_xPath);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
