/*
 * cTool holds static helpers for web text. ConvertJsonUrl decodes the &amp; entity in a URL.
 * GetHtmlSource downloads a page, using POST when form data is given and GET otherwise, and
 * returns the page text. It first decodes the bytes as UTF-8, then decodes them again with the
 * charset named in a meta tag when that charset differs from UTF-8.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace lordaRen
{
    /// <summary>
    /// 通用函数集合
    /// </summary>
    public static class cTool
    {
        #region 有关json的处理
        public static string ConvertJsonUrl(string url)
        {
            // Each &amp; becomes &, so "a?x=1&amp;y=2" becomes "a?x=1&y=2". A single pass turns
            // "&amp;amp;" into "&amp;".
            url = url.Replace("&amp;", "&");

            return url;
        }

        #endregion
        #region POST
        /// <summary>
        /// 获取HTML代码内容
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns>返回数据</returns>
        public static string GetHtmlSource(string url, string postString)
        {
            // Only the empty string returns early.
            if (url == "")
                return "";
            string encodingStr = "";
            
            var oWeb = new WebClient();
            // Setting Proxy to null sends the request directly, without any system proxy.
            oWeb.Proxy = null;
            oWeb.Credentials = System.Net.CredentialCache.DefaultCredentials;
            byte[] bs;
            string htmlSource;
            try
            {
                if (!string.IsNullOrEmpty(postString)) //说明需要POST数据
                {
                    // The body is sent as UTF-8 form data.
                    byte[] postDatas = System.Text.Encoding.UTF8.GetBytes(postString);
                    oWeb.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    bs = oWeb.UploadData(url, "POST", postDatas);
                }
                else
                {
                    bs = oWeb.DownloadData(url);
                }

                htmlSource = Encoding.UTF8.GetString(bs);
            }
            catch (Exception error)
            {
                throw error;
            }

            //当页面没有编码信息时采用标准编码处理

            Match match = Regex.Match(htmlSource, @"(<meta\s+[^>]*http-equiv=""?Content-Type""?[^>]*content=""?[\w/]+;\s*charset=([\w-]+)""?[^>]*>)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Group 2 is the charset token, such as gb2312 from content="text/html;
            // charset=gb2312". With no match, the value is "" and the UTF-8 text is kept. Only the
            // http-equiv form of the tag is matched, with http-equiv written before content.
            string tmpEncoding = match.Groups[2].Value;
            // encodingStr starts as "", so the charset found in the page is always used.
            if (encodingStr == null || encodingStr == "") encodingStr = tmpEncoding;		//当用户没有选择编码格式时采用默认格式转码

            //如果当前网页编码与上面解码所用的UTF-8不同则采用新的编码格式重新解释；.NET不认识的编码保留UTF-8的结果
            try
            {
                // The raw bytes, not the UTF-8 string, are decoded again. A charset name that .NET
                // does not know throws ArgumentException; the catch below swallows it.
                if (encodingStr != null && encodingStr != "" && Encoding.GetEncoding(encodingStr).CodePage != Encoding.UTF8.CodePage)
                    htmlSource = Encoding.GetEncoding(encodingStr).GetString(bs);
            }
            catch (ArgumentException)
            {
            }

            return htmlSource;
        }
        #endregion

    }
}
