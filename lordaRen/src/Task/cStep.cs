/*
 * cStep wraps one step of a task: a name, a float position, a cGlobal.Step type code and the step
 * object itself. CompareTo lets a list of steps be sorted by ascending StepIndex.
 */
using System;
using SoukeyCommon;

namespace lordaRen.Task
{
    /// <summary>
    /// 流程
    /// </summary>
    public class cStep:IComparable
    {
        private string m_stepName;
        /// <summary>
        /// Because the index is a float, a value such as 1.5 sorts between steps 1 and 2.
        /// </summary>
        private float m_stepIndex;
        private object m_step;
        private cGlobal.Step m_stepType;

        public string StepName
        {
            get { return m_stepName; }
            set { m_stepName = value; }
        }
        public float StepIndex
        {
            get { return m_stepIndex; }
            set { m_stepIndex = value; }
        }
        public cGlobal.Step StepType
        {
            get { return m_stepType; }
            set { m_stepType = value; }
        }
        public object Step
        {
            get { return m_step; }
            set { m_step = value; }
        }
        #region IComparable 成员

        public int CompareTo(object obj)
        {
            // The argument is cast with as, so a null or non-cStep argument leaves s null, and the
            // next line then throws NullReferenceException.
            cStep s =obj as cStep;
            if (this.StepIndex > s.StepIndex) return 1;
            // Equal indexes compare as 0, so List.Sort may leave steps with the same index in any
            // order.
            if (this.StepIndex == s.StepIndex) return 0;
            return -1;
        }

        #endregion
    }
}
