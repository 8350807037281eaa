/*
 * Abstract base for task steps: it holds an untyped input value and output value, plus two
 * cGlobal.ParaType tags that say what kind of data each one is. Subclasses such as cStepGetData
 * set the tags in their constructors.
 */
namespace lordaRen.Task
{
    /// <summary>
    /// 基础
    /// </summary>
    public abstract class cBaseStep
    {
        /// <summary>
        /// The values are stored as object, so readers must cast them by looking at inputType and
        /// outType. Nothing in this class checks that a value matches its tag.
        /// </summary>
        private object m_inputPara;
        private object m_outputPara;
        private cGlobal.ParaType m_inputType;
        private cGlobal.ParaType m_outType;

        /// <summary>
        /// 输入参数
        /// </summary>
        public object InputPara
        {
            get { return m_inputPara; }
            set { m_inputPara = value; }
        }
        /// <summary>
        /// 输出参数
        /// </summary>
        public object OutputPara
        {
            get { return m_outputPara; }
            set { m_outputPara = value; }
        }

        public cGlobal.ParaType inputType
        {
            get { return m_inputType; }
            set { m_inputType = value; }
        }
        public cGlobal.ParaType outType
        {
            get { return m_outType; }
            set { m_outType = value; }
        }
    }
}
