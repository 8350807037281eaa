namespace Soukey.Properties
{
    /// <summary>
    /// 采集规则类型的显示文字
    /// </summary>
    public static class Resources
    {
        public static string txt_TextData { get { return "文本"; } }
        public static string txt_Download { get { return "文件下载"; } }
        public static string txt_TextAndImg { get { return "文字和图片"; } }
        public static string frmTask_GatherListDataTitle { get { return "列表采集"; } }
    }
}
