/*
 * Fixed interface strings for the task editor window, under numbered property names. Each getter
 * returns a constant, and the numbering skips values, so only the listed numbers exist.
 */
namespace SoukeyResource
{
    /// <summary>
    /// 任务编辑窗口的界面文字
    /// </summary>
    public static class cResource
    {
        public static string frmTask_Str001 { get { return "6f1d2a52-3c4e-4b7a-9a4f-2d8e5c7b1a90"; } }
        public static string frmTask_Str002 { get { return "任务"; } }
        public static string frmTask_Str003 { get { return "打开任务时出错,应用程序将关闭!详细信息:"; } }
        public static string frmTask_Str004 { get { return "!"; } }
        public static string frmTask_Str005 { get { return "循环结束步骤"; } }
        public static string frmTask_Str006 { get { return "："; } }
        public static string frmTask_Str013 { get { return "联合查询"; } }
        public static string frmTask_Str073 { get { return "以指定主键作为关联条件"; } }
        public static string frmTask_Str014 { get { return "仅采集数据合并"; } }
    }
}
