// Stand-in for the GeckoFx browser engine: loading pages over http(s) and from files, with one
// cookie container for the whole process.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Gecko
{
    internal static class Net
    {
        private static CookieContainer m_Cookies = new CookieContainer();

        internal static CookieContainer Cookies
        {
            get { return m_Cookies; }
            set { m_Cookies = value; }
        }

        internal class Page
        {
            private Uri m_Url;
            private string m_Html;

            public Page(Uri url, string html)
            {
                m_Url = url;
                m_Html = html;
            }

            public Uri Url { get { return m_Url; } }
            public string Html { get { return m_Html; } }
        }

        /// <summary>Loads an address: a GET, or a urlencoded POST when a body is given.</summary>
        internal static Page Load(Uri url, string postBody)
        {
            // Every about: address gives the same empty page here, where Gecko serves its own
            // about: pages.
            if (url.Scheme == "about")
                return new Page(url, "<html><head></head><body></body></html>");
            if (url.IsFile)
                return new Page(url, Decode(File.ReadAllBytes(url.LocalPath), null));

            // Redirects are followed here, so that the cookies each answer sets are kept.
            for (int hop = 0; ; hop++)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = Cookies;
                request.Proxy = null;
                request.AllowAutoRedirect = false;
                if (postBody != null)
                {
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    byte[] body = Encoding.UTF8.GetBytes(postBody);
                    request.ContentLength = body.Length;
                    Stream s = request.GetRequestStream();
                    try
                    {
                        s.Write(body, 0, body.Length);
                    }
                    finally
                    {
                        s.Close();
                    }
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e)
                {
                    response = e.Response as HttpWebResponse;
                    if (response == null)
                        return new Page(url, "<html><head></head><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>");
                }
                try
                {
                    KeepCookies(url, response);
                    string location = response.Headers["Location"];
                    if ((int)response.StatusCode / 100 == 3 && location != null && hop < 10)
                    {
                        url = new Uri(url, location);
                        postBody = null;
                        continue;
                    }
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        response.GetResponseStream().CopyTo(ms);
                        return new Page(url, Decode(ms.ToArray(), response.CharacterSet));
                    }
                    finally
                    {
                        ms.Close();
                    }
                }
                finally
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// A cookie set without a path belongs to the folder of the address that set it, as in a browser.
        /// </summary>
        private static void KeepCookies(Uri url, HttpWebResponse response)
        {
            string header = response.Headers["Set-Cookie"];
            if (header == null || header.IndexOf("path=", StringComparison.OrdinalIgnoreCase) >= 0)
                return;
            string path = url.AbsolutePath.Substring(0, url.AbsolutePath.LastIndexOf('/') + 1);
            foreach (Cookie c in response.Cookies)
            {
                foreach (Cookie old in Cookies.GetCookies(url))
                    if (old.Name == c.Name)
                        old.Expired = true;
                Cookies.Add(new Cookie(c.Name, c.Value, path, url.Host));
            }
        }

        /// <summary>Decodes a page by the charset its header or its meta tag names, else as UTF-8.</summary>
        private static string Decode(byte[] data, string headerCharset)
        {
            string charset = headerCharset;
            if (string.IsNullOrEmpty(charset) || charset.Equals("ISO-8859-1", StringComparison.OrdinalIgnoreCase))
            {
                Match m = Regex.Match(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 4096)), @"<meta[^>]+charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);
                if (m.Success)
                    charset = m.Groups[1].Value;
            }
            Encoding encoding = Encoding.UTF8;
            try
            {
                if (!string.IsNullOrEmpty(charset))
                    encoding = Encoding.GetEncoding(charset);
            }
            catch (ArgumentException)
            {
            }
            return encoding.GetString(data);
        }
    }

    public static class Xpcom
    {
        private static bool m_IsInitialized;

        public static bool IsInitialized { get { return m_IsInitialized; } }

        /// <summary>
        /// The path is ignored and no engine is loaded; only the flag is set. GeckoFx's Initialize
        /// starts XULRunner from that folder.
        /// </summary>
        public static void Initialize(string xulRunnerPath)
        {
            m_IsInitialized = true;
        }

        public static void DeleteAllCookies()
        {
            Net.Cookies = new CookieContainer();
        }
    }

    /// <summary>Preferences are held, not applied: no script runs in this stand-in.</summary>
    public class GeckoPreferences
    {
        private static GeckoPreferences m_User = new GeckoPreferences();
        private System.Collections.Generic.Dictionary<string, object> m_Values = new System.Collections.Generic.Dictionary<string, object>();

        public static GeckoPreferences User { get { return m_User; } }

        public object this[string name]
        {
            get { object v; return m_Values.TryGetValue(name, out v) ? v : null; }
            set { m_Values[name] = value; }
        }
    }
}
