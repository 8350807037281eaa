/*
 * Constant strings for the task file version and for the words True and False, each exposed as a
 * read-only static property.
 */
namespace lordaRen.Properties
{
    /// <summary>
    /// 程序集资源
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// 任务文件版本
        /// </summary>
        public static string CONFIG { get { return "1.0"; } }
        public static string True { get { return "True"; } }
        public static string False { get { return "False"; } }
    }
}
