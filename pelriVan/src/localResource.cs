/*
 * Maps fixed keys to the Chinese interface text of the task property window: the weekday names,
 * the validation messages and a confirm title. An unknown key throws KeyNotFoundException instead
 * of returning an empty string, so a missing entry fails at the call site.
 */
namespace pelriVan
{
    /// <summary>
    /// 任务属性窗口的界面文字
    /// </summary>
    public static class localResource
    {
        public static string getValue(string key)
        {
            switch (key)
            {
                case "Parent.taskPrty.WeeklySelect.Monday": return "星期一";
                case "Parent.taskPrty.WeeklySelect.Tuesday": return "星期二";
                case "Parent.taskPrty.WeeklySelect.Wednesday": return "星期三";
                case "Parent.taskPrty.WeeklySelect.Thursday": return "星期四";
                case "Parent.taskPrty.WeeklySelect.Friday": return "星期五";
                case "Parent.taskPrty.WeeklySelect.Saturday": return "星期六";
                case "Parent.taskPrty.WeeklySelect.Sunday": return "星期日";
                case "Parent.taskPrty.Message.TaskNameNULL": return "任务名称不能为空！";
                case "Parent.taskPrty.Message.TaskNameExist": return "任务名称已经存在！";
                case "Parent.taskPrty.Message.TaskSaveNULL": return "数据保存路径不能为空！";
                case "Global.ConfirmTitle": return "提示";
                // Returns the plain value data rather than display text.
                case "Parent.Input.DataBase.Path": return "data";
                default: throw new System.Collections.Generic.KeyNotFoundException(key);
            }
        }
    }
}
