/*
 * A plain data holder for one field's processing rule: the field it applies to, the rule kind as a
 * bare int, and the rule text. The setters store values without any checking.
 */
namespace Soukey.Task
{
    /// <summary>
    /// 变量的数据加工规则
    /// </summary>
    public class cFieldRule
    {
        private string _Field;
        private int _FieldRuleType;
        private string _FieldRule;

        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        public int FieldRuleType
        {
            get { return _FieldRuleType; }
            set { _FieldRuleType = value; }
        }

        public string FieldRule
        {
            get { return _FieldRule; }
            set { _FieldRule = value; }
        }
    }
}
