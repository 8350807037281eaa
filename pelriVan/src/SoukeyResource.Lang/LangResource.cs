/*
 * Fixed Chinese prompts, a dialog title and button texts for the task editor, each a read-only
 * static property that returns a constant.
 */
namespace SoukeyResource.Lang
{
    /// <summary>
    /// 任务编辑窗口的提示文字
    /// </summary>
    public static class LangResource
    {
        public static string frmDetail_EnterRule { get { return "请输入规则名称！"; } }
        public static string frmTask_RemoveGatherListRule { get { return "是否删除列表采集规则？"; } }
        /// <summary>
        /// The dialog title is the program name itself, not a translated word.
        /// </summary>
        public static string pelriVanDialogTitle { get { return "pelriVan"; } }
        public static string frmTask_SaveFirst { get { return "任务已修改，请先保存任务！"; } }
        public static string Module_Common_NoticeDialogTitle { get { return "提示"; } }
        public static string frmTask_StopTesting { get { return "停止测试"; } }
        public static string frmTask_TestCurrentStep { get { return "测试任务"; } }
    }
}
