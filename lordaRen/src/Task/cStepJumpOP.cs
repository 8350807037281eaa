/*
 * Holds a jump-operation step's operation type and element XPath as plain properties, with a
 * constructor that sets the step to take WebSource and yield Urls.
 */
using pelriVan.Tasks;

namespace lordaRen.Task
{
    public class cStepJumpOP : cBaseStep
    {
        private cGlobal.ElemOpType _oType;
        private string _ElemXPath;

        public cStepJumpOP()
        {
            inputType = cGlobal.ParaType.WebSource;
            outType = cGlobal.ParaType.Urls;
        }

        public cGlobal.ElemOpType oType
        {
            get { return _oType; }
            set { _oType = value; }
        }

        public string ElemXPath
        {
            get { return _ElemXPath; }
            set { _ElemXPath = value; }
        }

    }
}
