/*
 * Holds settings for scrolling a page: the position to scroll to, how many times, and how long to
 * stop after each scroll.
 */
namespace lordaRen.Task
{
    /// <summary>
    /// 向下滚动页面
    /// </summary>
    public class cStepPageScroll : cBaseStep
    {
        /// <summary>
        /// Sets no input or output kind, so both keep whatever cBaseStep gives them.
        /// </summary>
        public cStepPageScroll()
        {

        }
        private cGlobal.ScollType _pScrollType;//滚动的位置
        public cGlobal.ScollType pScrollType
        {
            set { _pScrollType = value; }
            get { return _pScrollType; }
        }
        private int _pScrollCount;//滚动次数
        public int pScrollCount
        {
            set { _pScrollCount = value; }
            get { return _pScrollCount; }
        }
        private float _pScrollInterval;//滚动后的停止时间长度
        public float pScrollInterval
        {
            set { _pScrollInterval = value; }
            get { return _pScrollInterval; }
        }
    }
}
