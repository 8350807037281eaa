/*
 * Static string helpers for scraped pages and rule text. Regex passes strip or keep HTML tags,
 * resolve relative links, normalize Chinese date text, merge two XPaths into a numbered range and
 * build literal regex patterns. A GB2312 lookup turns Chinese characters into first letters. A
 * word-list replacer reads old=new lines from a file, by default under the program's dict folder.
 * Each method works on its own and returns a new string; none keeps state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SoukeyCommon
{
    /// <summary>
    /// 通用函数
    /// </summary>
    public static class cTool
    {
        public static string ConvertJsonUrl(string url)
        {
            return lordaRen.cTool.ConvertJsonUrl(url);
        }

        /// <summary>
        /// 去除网页标签，只保留文字
        /// </summary>
        public static string getTxt(string html)
        {
            // Script and style blocks go first, together with their contents. The backreference
            // makes each block end at the first closing tag of the same name.
            string s = Regex.Replace(html, @"<(script|style)[^>]*>[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
            // Line breaks and paragraph ends become CRLF before the general strip; otherwise they
            // would vanish with the other tags.
            s = Regex.Replace(s, @"<br\s*/?>|</p>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            // Decoding comes after stripping, so an encoded &lt; in the text is not taken for a
            // tag. Example: "<p>a&amp;b</p><br/>c" becomes "a&b", two CRLFs, then "c".
            return System.Net.WebUtility.HtmlDecode(s).Trim();
        }

        /// <summary>
        /// 保留文字和图片标签
        /// </summary>
        public static string GetTextImage(string html)
        {
            string s = Regex.Replace(html, @"<(script|style)[^>]*>[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
            // The lookahead keeps img, br, p and /p tags in any case. The \b stops longer names
            // such as pre from being kept. Entities are not decoded.
            return Regex.Replace(s, @"<(?!img\b|br\b|p\b|/p\b)[^>]+>", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 去除样式
        /// </summary>
        public static string RemoveCSS(string html)
        {
            // An attribute is removed together with the whitespace before it. Its value may be
            // double-quoted, single-quoted, or bare up to whitespace or '>'.
            string s = Regex.Replace(html, @"\s(style|class)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", "", RegexOptions.IgnoreCase);
            return Regex.Replace(s, @"<style[^>]*>[\s\S]*?</style>", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 只保留文字和图片标签
        /// </summary>
        public static string getTxtAndImage(string html)
        {
            // Removes the br and p tags that GetTextImage left, without inserting line breaks, so
            // only img tags remain.
            return Regex.Replace(GetTextImage(html), @"<(?!img\b)[^>]+>", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Ascending bounds on two-byte GB2312 codes. There is one more bound than letters, and the
        /// highest bound not above a code picks the letter at the same position.
        /// </summary>
        private static readonly int[] m_PinYinCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string m_PinYinLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 汉字转为拼音首字母，其它字符不变
        /// </summary>
        public static string ToPinYin(string s)
        {
            Encoding gb = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                byte[] b = gb.GetBytes(c.ToString());
                // A character that does not encode to two bytes, ASCII among them, gets code 0 and
                // so is copied unchanged.
                int code = b.Length == 2 ? b[0] * 256 + b[1] : 0;
                int i = m_PinYinCodes.Length - 1;
                // Scans down from the top bound to the last bound that is not above the code.
                while (i >= 0 && m_PinYinCodes[i] > code)
                    i--;
                // Only codes from the first bound up to, but not including, the last bound are
                // converted, which keeps i within the letter string. Everything else is copied as
                // is.
                sb.Append(code >= m_PinYinCodes[0] && code < m_PinYinCodes[m_PinYinCodes.Length - 1] ? m_PinYinLetters[i] : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 按字典文件替换：dict目录下的“字典名.txt”，每行“原词=新词”
        /// </summary>
        public static string ReplaceDict(string dictName, string text)
        {
            // The dictionary file sits in a dict folder under the program's base directory. A
            // missing file makes File.ReadAllLines throw.
            return ReplaceWords(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dict", dictName + ".txt"), text);
        }

        /// <summary>
        /// 按词表文件替换，每行“原词=新词”
        /// </summary>
        public static string ReplaceWords(string file, string text)
        {
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int i = line.IndexOf('=');
                // Lines without '=', or starting with it, are skipped, since String.Replace
                // rejects an empty search string. Only the first '=' splits, so the new word may
                // itself contain '='. Rules apply in file order: lines a=b then b=c turn a into c.
                if (i > 0)
                    text = text.Replace(line.Substring(0, i), line.Substring(i + 1));
            }
            return text;
        }

        /// <summary>
        /// 将网页中的相对地址转为绝对地址
        /// </summary>
        public static string ConvertToAbsoluteUrls(string html, Uri baseUri)
        {
            StringBuilder sb = new StringBuilder();
            int last = 0;
            // Group 1 keeps the leading space, the href or src name, the '=' and any opening
            // quote. Group 2 is the value, up to a quote, whitespace or '>'.
            foreach (Match m in Regex.Matches(html, @"(\s(?:href|src)\s*=\s*[""']?)([^""'\s>]+)", RegexOptions.IgnoreCase))
            {
                Uri u;
                // Text between matches is copied verbatim, so only the attribute values change.
                sb.Append(html, last, m.Index - last);
                // Uri.TryCreate resolves the value against baseUri; with a base path of /x/y.html,
                // img/1.png becomes /x/img/1.png on the same host. A value that cannot be resolved
                // keeps its original text.
                sb.Append(Uri.TryCreate(baseUri, m.Groups[2].Value, out u) ? m.Groups[1].Value + u.ToString() : m.Value);
                last = m.Index + m.Length;
            }
            // Appends whatever follows the last match, or the whole input when nothing matched.
            return sb.Append(html, last, html.Length - last).ToString();
        }

        /// <summary>
        /// 转换为标准日期时间格式，无法识别时原样返回
        /// </summary>
        public static string ConvertDateTime(string s)
        {
            // 年 and 月 become '-', 日 becomes a space, 时 and 分 become ':', and 秒 is dropped. Text of
            // the form Y年M月D日h时m分s秒 thus turns into Y-M-D h:m:s before parsing.
            string t = Regex.Replace(s.Trim(), "[年月]", "-").Replace("日", " ").Replace("时", ":").Replace("分", ":").Replace("秒", "").Trim();
            DateTime d;
            // Parsing uses the invariant culture, and a success always yields the 24-hour
            // yyyy-MM-dd HH:mm:ss form. On failure the original, untrimmed input comes back.
            return DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d.ToString("yyyy-MM-dd HH:mm:ss") : s;
        }

        /// <summary>
        /// 合并两次选取的XPath：第一个不同的序号成为范围，如li[1]与li[3]得到li[{1-3}]
        /// </summary>
        public static string GetXpathParaString(string oldXPath, string newXPath)
        {
            MatchCollection a = Regex.Matches(oldXPath, @"\[(\d+)\]");
            MatchCollection b = Regex.Matches(newXPath, @"\[(\d+)\]");
            // Numeric predicates of both paths are compared pairwise from the left, only as far as
            // the shorter list goes.
            for (int i = 0; i < a.Count && i < b.Count; i++)
            {
                // The text before the i-th predicate differs, so the paths diverge in structure
                // and no range is made.
                if (oldXPath.Substring(0, a[i].Index) != newXPath.Substring(0, b[i].Index))
                    break;
                // The first predicate whose prefix matches but whose number differs becomes the
                // range, and the rest comes from oldXPath. Example: /div[2]/ul/li[5]/a and
                // /div[2]/ul/li[2]/a give /div[2]/ul/li[{2-5}]/a.
                if (a[i].Value != b[i].Value)
                {
                    int x = int.Parse(a[i].Groups[1].Value), y = int.Parse(b[i].Groups[1].Value);
                    return oldXPath.Substring(0, a[i].Index) + "[{" + Math.Min(x, y) + "-" + Math.Max(x, y) + "}]" + oldXPath.Substring(a[i].Index + a[i].Length);
                }
            }
            // Reached when the paths agree on every shared predicate, diverge first, or have no
            // numeric predicates.
            return newXPath;
        }

        /// <summary>
        /// 去除起止标记中的换行与首尾空白
        /// </summary>
        public static string ClearFlag(string s)
        {
            // Runs of CR, LF and tab are removed rather than replaced by spaces, so "ab\r\n cd"
            // becomes "ab cd".
            return Regex.Replace(s, @"[\r\n\t]+", "").Trim();
        }

        /// <summary>
        /// 将文字转为正则表达式中的字面文字；isKeepBlank为false时，空白可匹配任意空白
        /// </summary>
        public static string RegexReplaceTrans(string s, bool isKeepBlank)
        {
            string r = Regex.Escape(s);
            // Regex.Escape writes whitespace as "\ ", \t, \r or \n. With isKeepBlank false each
            // run of these becomes \s*, so "a b" gives a\s*b, which also matches "ab".
            return isKeepBlank ? r : Regex.Replace(r, @"(\\ |\\t|\\r|\\n)+", @"\s*");
        }
    }
}
