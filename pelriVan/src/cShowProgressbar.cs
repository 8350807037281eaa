/*
 * Holds progress bar settings as event data: a visibility flag plus minimum, maximum and current
 * values, set together by the constructor and each replaceable through its own property.
 */
using System;

namespace pelriVan
{
    public class cShowProgressbar : EventArgs
    {
        private bool m_isVisible;
        private long m_minValue;
        private long m_maxValue;
        private long m_value;

        /// <summary>
        /// Stores the arguments as given, with no check that minValue is at most maxValue or that
        /// value lies between them.
        /// </summary>
        public cShowProgressbar(bool isVisible, long minValue, long maxValue, long value)
        {
            this.m_isVisible = isVisible;
            this.m_minValue = minValue;
            this.m_maxValue = maxValue;
            this.m_value = value;
        }

        public bool isVisible
        {
            get { return this.m_isVisible; }
            set { this.m_isVisible = value; }
        }

        /// <summary>
        /// Get or Set the min value
        /// </summary>
        public long minValue
        {
            get { return this.m_minValue; }
            set { this.m_minValue = value; }
        }

        /// <summary>
        /// Get or Set the max value
        /// </summary>
        public long maxValue
        {
            get { return this.m_maxValue; }
            set { this.m_maxValue = value; }
        }
        
        /// <summary>
        /// Get or Set the value
        /// </summary>
        public long value
        {
            get { return this.m_value; }
            // Here value is the setter's implicit parameter, not the property of the same name, so
            // the incoming value reaches the field.
            set { this.m_value = value; }
        }

    }

}
