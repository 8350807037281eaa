/*
 * Shared enums for logging, node text kinds, download handling, field processing rules, form
 * modes, publish targets and task states, plus display names for the processing rules. Some enums
 * give a second member the value of an existing one, so either name stands for the same stored
 * number.
 */
namespace SoukeyResource
{
    /// <summary>
    /// 全局参数
    /// </summary>
    public static class cGlobalParas
    {
        public enum LogType
        {
            Info = 1,
            Error = 2,
            General = 3,
            运行提示 = 4
        }

        public enum HtmlNodeTextType
        {
            Text = 1,
            InnerHtml = 2,
            OuterHtml = 3,
            HrefUrl = 4,
            SrcUrl = 5,
            /// <summary>
            /// These aliases share values with members above, so Enum.ToString on such a value may
            /// return either name.
            /// </summary>
            HTML = InnerHtml,
            HREF = HrefUrl,
            InnerText = Text
        }

        public enum DownloadFileDealType
        {
            Force = 1,
            Rename = 2,
            AppendToEnd = 3,
            追加 = AppendToEnd
        }

        /// <summary>
        /// 数据加工规则，数值保存在任务文件中
        /// </summary>
        public enum FieldRuleType
        {
            /// <summary>
            /// The numbers are saved in task files, so existing members must keep their values, and
            /// new rules need new numbers.
            /// </summary>
            DataClear = 1,
            DataRetain = 2,
            DataTrimEmpty = 3,
            增加前序字段 = 4,
            增加后续字段 = 5,
            保留前序字段 = 6,
            保留后续字段 = 7,
            GatherLessTrim = 8,
            替换字符串 = 9,
            正则执行替换 = 10,
            正则清除 = 11,
            替换Unicode编码 = 12,
            HtmlDecode = 13,
            TrimFontStyle = 14,
            GatherHtmlTextImage = 15,
            RemoveHtml = 16,
            分行成列 = 17,
            正则提取 = 18,
            格式化输出 = 19,
            正则匹配 = 20,
            追加字段 = 21,
            数值运算 = 22,
            UrlDecode = 23,
            UrlEncode = 24,
            修改为此值 = 25,
            内容过滤 = 26,
            合成段落 = 27,
            拼音转换 = 28,
            插件处理 = 29,
            数据过滤 = 30,
            BASE64解码 = 31,
            数值筛选 = 32,
            GatherTextImage = 33,
            转换绝对地址 = 34,
            HTML格式化 = 35,
            BASE64编码 = 36,
            数据类型转换 = 37
        }

        public enum FormState
        {
            Normal = 1,
            Modify = 2
        }

        public enum PublishType
        {
            Excel = 1,
            Text = 2,
            XML = 3,
            Html = 4,
            CSV = 5,
            Word = 6
        }

        public enum TaskState
        {
            /// <summary>
            /// New is the state cIndex writes for a freshly added task.
            /// </summary>
            New = 1,
            root = 2
        }

        /// <summary>
        /// Gives Chinese display text for some rule kinds. Any other member falls back to its enum
        /// name, which for Chinese-named members already is the display text. A value with no
        /// member gives its number, so (FieldRuleType)99 yields "99".
        /// </summary>
        public static string ConvertName(FieldRuleType t)
        {
            switch (t)
            {
                case FieldRuleType.DataClear: return "清除数据";
                case FieldRuleType.DataRetain: return "保留数据";
                case FieldRuleType.DataTrimEmpty: return "去除网页符号";
                case FieldRuleType.GatherLessTrim: return "去除首尾空格";
                case FieldRuleType.HtmlDecode: return "HTML解码";
                case FieldRuleType.TrimFontStyle: return "去除字体样式";
                case FieldRuleType.GatherHtmlTextImage: return "保留文字和图片";
                case FieldRuleType.RemoveHtml: return "去除HTML标签";
                case FieldRuleType.UrlDecode: return "URL解码";
                case FieldRuleType.UrlEncode: return "URL编码";
                case FieldRuleType.GatherTextImage: return "文字和图片";
                default: return t.ToString();
            }
        }
    }
}
