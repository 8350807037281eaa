/*
 * Holds the lower and upper bounds of a pause interval as floats.
 */
namespace lordaRen.Task
{
    /// <summary>
    /// 任务暂停参数设置类
    /// </summary>
    public class cStepPause : cBaseStep
    {
        /// <summary>
        /// 暂停时间间隔的最小值
        /// </summary>
        public float PauseMinInterval
        {
            get { return _PauseMinInterval; }

            set { _PauseMinInterval = value; }
        }
        /// <summary>
        /// 暂停时间间隔的最大值
        /// </summary>
        public float PauseMaxInterval
        {
            get { return _PauseMaxInterval; }
            set { _PauseMaxInterval = value; }
        }

        /// <summary>
        /// Each setter stores its value alone and nothing compares the two bounds, so a minimum
        /// above the maximum is kept as given.
        /// </summary>
        float _PauseMinInterval;
        float _PauseMaxInterval;
    }
}
