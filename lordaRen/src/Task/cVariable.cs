using System.Collections.Generic;
using Soukey.Task;

namespace lordaRen.Task
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class cVariable
    {
        private cGlobal.VariableType _vType;
        /// <summary>
        /// 变量类型，简单或者数组
        /// </summary>
        public cGlobal.VariableType vType
        {
            get { return _vType; }
            set { _vType = value; }
        }

        private string _vName;
        /// <summary>
        /// 变量名
        /// </summary>
        public string vName
        {
            get { return _vName; }
            set { _vName = value; }
        }

        /// <summary>
        /// The value is held as a single string whatever vType says; nothing in this class converts
        /// or checks it against the type.
        /// </summary>
        private string _vValue;
        /// <summary>
        /// 变量值，任何情况下
        /// </summary>
        public string vValue
        {
            get { return _vValue; }
            set { _vValue = value; }
        }
        /// <summary>
        /// Holds the match settings used in dynamic array mode; the class does not itself read them
        /// or tie them to vType.
        /// </summary>
        private List<cFieldRule> _varRule;
        /// <summary>
        /// 动态数组模式需要的匹配设置
        /// </summary>
        public List<cFieldRule> varRule
        {
            get { return _varRule ; }
            set { _varRule = value; }
        }

        public cVariable()
	    {
            // A new instance starts with an empty, non-null rule list, so callers can add rules at
            // once; the public setter can still replace the list later.
            this.varRule = new List<cFieldRule>();
	    }
    }
}
