namespace Soukey.Properties
{
    /// <summary>
    /// 采集规则类型的显示文字; listGData_Click (frmTask.8.cs) picks a rule's kind by these texts.
    /// </summary>
    public static class Resources
    {
        public static string txt_TextData { get { return "网址列表"; } }
        public static string txt_Download { get { return "文件下载"; } }
        public static string txt_TextAndImg { get { return "文本和图片"; } }
        public static string frmTask_GatherListDataTitle { get { return "本地数据"; } }
    }
}
