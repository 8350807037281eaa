/*
 * Holds one text value as event data; the constructor sets it and Info reads or replaces it.
 */
using System;

namespace pelriVan
{
    public class cShowPageStateInfo : EventArgs
    {
        private string m_info;

        public cShowPageStateInfo(string info)
        {
            this.m_info = info;
        }

        public string Info
        {
            get { return this.m_info; }
            set { this.m_info = value; }
        }
    }
}
