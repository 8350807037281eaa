/*
 * Step type that adds no data or behaviour beyond cBaseStep.
 */
namespace lordaRen.Task
{
    public class cStepEndLoop : cBaseStep
    {
        public cStepEndLoop(): base()
        { 
        }
    }
}
