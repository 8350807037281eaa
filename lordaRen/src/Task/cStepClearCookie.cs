/*
 * Step for clearing cookies; it adds nothing beyond cBaseStep's fields.
 */
namespace lordaRen.Task
{
    /// <summary>
    /// 清空Cookie
    /// </summary>
    public class cStepClearCookie:cBaseStep
    {
        public cStepClearCookie():base()
        { }
    }
}
