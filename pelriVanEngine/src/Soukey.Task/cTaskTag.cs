/*
 * Two fixed, read-only strings that other code uses to delimit variable names in task text.
 */
namespace Soukey.Task
{
    /// <summary>
    /// 变量标记：{变量名}
    /// </summary>
    public static class cTaskTag
    {
        public static string LeftTag { get { return "{"; } }
        public static string RightTag { get { return "}"; } }
    }
}
