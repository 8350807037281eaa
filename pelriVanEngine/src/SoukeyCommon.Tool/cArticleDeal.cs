/*
 * Text tools for collected articles. SynonymsReplace hands a dictionary file under the work path's
 * dict folder to cTool.ReplaceWords, and MergeParagraphs splits text at paragraph breaks and joins
 * the pieces in groups.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SoukeyCommon.Tool
{
    /// <summary>
    /// 文章处理：同义词替换、合并段落
    /// </summary>
    public class cArticleDeal
    {
        private string m_WorkPath;

        public cArticleDeal(string workPath)
        {
            m_WorkPath = workPath;
        }

        /// <summary>
        /// 按同义词库替换：工作目录dict下的“库名.txt”，每行“词=同义词”
        /// </summary>
        public string SynonymsReplace(string text, string dictName)
        {
            return cTool.ReplaceWords(Path.Combine(m_WorkPath, "dict", dictName + ".txt"), text);
        }

        /// <summary>
        /// 每count个段落合成一段
        /// </summary>
        public string MergeParagraphs(string text, int count)
        {
            // A run of </p><p>, <br> or line breaks, with the whitespace around it, counts as one
            // break. The opening <p> and closing </p> of the whole text are not removed.
            string[] paras = Regex.Split(text.Trim(), @"\s*(?:</p>\s*<p[^>]*>|<br\s*/?>|\r?\n)+\s*", RegexOptions.IgnoreCase);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < paras.Length; i++)
            {
                sb.Append(paras[i]);
                if (i < paras.Length - 1)
                    sb.Append((i + 1) % count == 0 ? "\r\n" : "");
            }
            return sb.ToString();
        }
    }
}
