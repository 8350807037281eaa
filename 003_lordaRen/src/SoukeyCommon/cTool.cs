using System;
using System.Text;

namespace SoukeyCommon
{
    /// <summary>
    /// 通用函数
    /// </summary>
    public static class cTool
    {
        public static string Base64Encoding(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
        }

        public static string Base64Decoding(string s)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s ?? ""));
        }
    }
}
