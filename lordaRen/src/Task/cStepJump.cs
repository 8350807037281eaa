/*
 * Holds the settings of a jump step as plain properties with no logic. These are a jump type,
 * start, end and operation step numbers, and an element condition given by type, XPath and value.
 * They also include a data source, a choice for when the condition is not met, and a count. The
 * constructor marks the step as taking and yielding no parameters. No value is checked or related
 * to another here, so the ordering of StartStep and EndStep is left to the code that uses them.
 */
using pelriVan.Tasks;

namespace lordaRen.Task
{
    public class cStepJump : cBaseStep
    {
        /// <summary>
        /// The class declares its own inputType property of a different enum type, which hides the
        /// inherited one. Writing base.inputType is what reaches the base member here, while the
        /// unqualified outType still refers to the inherited member.
        /// </summary>
        public cStepJump()
        {
            base.inputType = cGlobal.ParaType.None;
            outType = cGlobal.ParaType.None;
        }

        #region -- Properties --

        private cGlobal.StepJumpType _jType;
        public cGlobal.StepJumpType jType
        {
            get { return _jType; }
            set { _jType = value; }
        }

        private int _StartStep;
        /// <summary>
        /// 起始步骤
        /// </summary>
        public int StartStep
        {
            get { return _StartStep; }
            set { _StartStep = value; }
        }

        private int _EndStep;
        /// <summary>
        /// 结束步骤
        /// </summary>
        public int EndStep
        {
            get { return _EndStep; }
            set { _EndStep = value; }
        }

        private int _OpStep;
        /// <summary>
        /// 操作步骤
        /// </summary>
        public int OpStep
        {
            get { return _OpStep; }
            set { _OpStep = value; }
        }

        private cGlobal.ElemOpType _oType;
        /// <summary>
        /// 条件类型
        /// </summary>
        public cGlobal.ElemOpType oType
        {
            get { return _oType; }
            set { _oType = value; }
        }

        private string _elemXPath;
        /// <summary>
        /// 判断条件的元素位置
        /// </summary>
        public string elemXPath
        {
            get { return _elemXPath; }
            set { _elemXPath = value; }
        }

        private string _elemValue;
        /// <summary>
        /// 条件值
        /// </summary>
        public string elemValue
        {
            get { return _elemValue; }
            set { _elemValue = value; }
        }

        /// <summary>
        /// Hides the inherited inputType inside this class and for callers holding a cStepJump
        /// reference; code holding a cBaseStep reference sees the base member instead.
        /// </summary>
        private cGlobal.InputValueType _inputType;
        /// <summary>
        /// 数据来源
        /// </summary>
        public cGlobal.InputValueType inputType
        {
            get { return _inputType; }
            set { _inputType = value; }
        }

        private cGlobal.JumpCondition _jCondition;
        /// <summary>
        /// 如果不满足
        /// </summary>
        public cGlobal.JumpCondition jCondition
        {
            get { return _jCondition; }
            set { _jCondition = value; }
        }

        private int _SpecifyCount;
        /// <summary>
        /// 指定的集合个数
        /// </summary>
        public int SpecifyCount
        {
            get { return _SpecifyCount; }
            set { _SpecifyCount = value; }
        }
        #endregion

    }
}
