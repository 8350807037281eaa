/*
 * Holds the loop type chosen for a step that starts a loop.
 */
namespace lordaRen.Task
{
    public class cStepStartLoop : cBaseStep
    {
        public cStepStartLoop()
        {
           
        }
        private cGlobal.LoopType _lType;
        public cGlobal.LoopType lType
        {
            get { return _lType; }
            set { _lType = value; }
        }
    }
}
