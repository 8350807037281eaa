using System.Collections.Generic;

namespace pelriVan
{
    /// <summary>
    /// 任务属性窗口的界面文字
    /// </summary>
    public static class localResource
    {
        private static readonly Dictionary<string, string> m_Values = new Dictionary<string, string>
        {
            { "Parent.taskPrty.WeeklySelect.Monday", "星期一" },
            { "Parent.taskPrty.WeeklySelect.Tuesday", "星期二" },
            { "Parent.taskPrty.WeeklySelect.Wednesday", "星期三" },
            { "Parent.taskPrty.WeeklySelect.Thursday", "星期四" },
            { "Parent.taskPrty.WeeklySelect.Friday", "星期五" },
            { "Parent.taskPrty.WeeklySelect.Saturday", "星期六" },
            { "Parent.taskPrty.WeeklySelect.Sunday", "星期日" },
            { "Parent.taskPrty.Message.TaskNameNULL", "任务名称不能为空！" },
            { "Parent.taskPrty.Message.TaskNameExist", "任务名称已经存在！" },
            { "Parent.taskPrty.Message.TaskSaveNULL", "数据保存路径不能为空！" },
            { "Global.ConfirmTitle", "提示" },
            { "Parent.Input.DataBase.Path", "data" },
        };

        public static string getValue(string key)
        {
            return m_Values[key];
        }
    }
}
