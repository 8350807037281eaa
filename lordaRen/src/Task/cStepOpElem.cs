/*
 * Describes a step that acts on one page element. The element is described by an operation kind,
 * its XPath, a value and its iFrame. The step also keeps a list of InputElem entries, each giving
 * an XPath, iFrame, literal value and value type for one input. All data sits in plain properties
 * with no checks.
 */
using System.Collections.Generic;
using lordaRen;
namespace lordaRen.Task
{
    /// <summary>
    /// 页面元素操作
    /// </summary>
    public class cStepOpElem : cBaseStep
    {
        public cStepOpElem()
        {
            // Input and output kinds are both Urls, so the data kind passing through this step
            // stays the same.
            inputType = cGlobal.ParaType.Urls;
            outType = cGlobal.ParaType.Urls;
            // Starting with an empty list lets callers Add entries at once; the setter still
            // accepts null, which replaces it.
            this.InputElem = new List<InputElem>();
        }

        private List<InputElem> _InEle;//输入项的集合
        public List<InputElem> InputElem
        {
            get { return _InEle; }
            set { _InEle = value; }
        }

        /// <summary>
        /// Selects the operation to run on the element found at elemXPath.
        /// </summary>
        private cGlobal.ElemOpType _OpTyp;//表单执行类型
        public cGlobal.ElemOpType opType
        {
            set { _OpTyp = value; }
            get { return _OpTyp; }
        }
        private string _EleXPath;//表单节点
        public string elemXPath
        {
            get { return _EleXPath; }
            set { _EleXPath = value; }
        }
        private string _EleVal;//节点值
        public string elemValue
        {
            get { return _EleVal; }
            set { _EleVal = value; }
        }

        private string _EleIfr;//节点所属iFrame
        public string elemIframe
        {
            get { return _EleIfr; }
            set { _EleIfr = value; }
        }
    }
    /// <summary>
    /// 输入项设置信息
    /// </summary>
    public class InputElem
    {
        /// <summary>
        /// Sets nothing, so strings start as null and the value type starts as its enum default.
        /// </summary>
        public InputElem() { }

        private string _xPath;//获取值的xPath
        private string _Value;//输入值
        private cGlobal.InputValueType _type;//获取值的类型
        private string _iFrame;//所属iFrame



        /// <summary>
        /// 获取输入值的xpath
        /// </summary>
        public string xPath
        {
            get { return _xPath; }
            set { _xPath = value; }
        }
        /// <summary>
        /// 页面Iframe
        /// </summary>
        public string iFrame
        {
            get { return _iFrame; }
            set { _iFrame = value; }
        }
        /// <summary>
        /// 输入值
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// 获取输入值的xpath的类型
        /// </summary>
        public cGlobal.InputValueType inputType
        {
            get { return _type; }
            set { _type = value; }
        }

    }
}
