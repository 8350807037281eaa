/*
 * Helpers that read and write a whole file as UTF-8 text. Saving skips an existing file unless
 * overwrite is set.
 */
using System.IO;
using System.Text;

namespace SoukeyCommon.Tool
{
    /// <summary>
    /// 文件读写
    /// </summary>
    public static class cFile
    {
        public static string ReadFileBinary(string fileName)
        {
            return File.ReadAllText(fileName, Encoding.UTF8);
        }

        public static void SaveFileBinary(string fileName, string content, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName))
                return;
            // Path.GetDirectoryName returns an empty string for a bare file name, and
            // CreateDirectory then throws, so fileName must include a directory.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllText(fileName, content, Encoding.UTF8);
        }
    }
}
