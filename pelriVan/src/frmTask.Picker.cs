using System.Drawing;
using Gecko;

namespace pelriVan
{
    /// <summary>
    /// Names of the boxes a picked XPath goes to, and the highlight of the element under the mouse.
    /// </summary>
    public partial class frmTask
    {
        private const string login_User = "txtUserXPath";
        private const string login_Pwd = "txtPwdXPath";
        private const string login_ClickVCode = "txtClickGetVCode";
        private const string login_VCodeRegion = "txtVCodeXPath";
        private const string login_LoginButton = "txtLoginButXpath";
        private const string input_elem = "txtInputXPath";

        private void Document_MouseMove(object sender, DomMouseEventArgs e)
        {
            GeckoHtmlElement elem = e.Target.CastToGeckoElement();
            if (elem == null)
                return;
            Point p = GetScreenCordinates(elem);
            Graphics g = MyBrowser.CreateGraphics();
            g.DrawRectangle(m_browserPen, p.X, p.Y, MyBrowser.Width - p.X - 2, 18);
            g.Dispose();
        }
    }
}
