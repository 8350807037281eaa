/*
 * Expands every {from-to} range in a string by taking the first range, writing each number in its
 * place, and recursing on each result to expand the remaining ranges.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Soukey.Task
{
    /// <summary>
    /// 展开带范围参数的网址或XPath，如li[{1-3}]展开为li[1]、li[2]、li[3]
    /// （范围由SoukeyCommon.cTool.GetXpathParaString生成）
    /// </summary>
    public class cUrlAnalyze
    {
        public cUrlAnalyze(string workPath)
        {
        }

        public List<string> SplitWebUrl(string url)
        {
            List<string> urls = new List<string>();
            Match m = Regex.Match(url, @"\{(\d+)-(\d+)\}");
            // Without a range, the input is returned as the only item.
            if (!m.Success)
            {
                urls.Add(url);
                return urls;
            }
            int from = int.Parse(m.Groups[1].Value), to = int.Parse(m.Groups[2].Value);
            // If from is greater than to, nothing is added for this range. For example,
            // a{1-2}b{3-4} gives a1b3, a1b4, a2b3 and a2b4. Digit runs too large for int make
            // int.Parse throw OverflowException.
            for (int i = from; i <= to; i++)
                urls.AddRange(SplitWebUrl(url.Substring(0, m.Index) + i + url.Substring(m.Index + m.Length)));
            return urls;
        }
    }
}
