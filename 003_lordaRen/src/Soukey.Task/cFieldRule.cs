namespace Soukey.Task
{
    /// <summary>
    /// 变量的数据加工规则
    /// </summary>
    public class cFieldRule
    {
        public string Field { get; set; }
        public int FieldRuleType { get; set; }
        public string FieldRule { get; set; }
    }
}
