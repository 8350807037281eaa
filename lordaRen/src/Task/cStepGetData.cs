/*
 * Defines the data-gathering step, which takes URLs in and produces a DataTable. It also defines
 * gDataRule, the entries that step holds: each one names a field and carries a rule string, an
 * index and a cGlobal.GatherDataType.
 */
using System;
using System.Collections.Generic;

namespace lordaRen.Task
{
    public class cStepGetData:cBaseStep
    {
        private List<gDataRule> m_gDataRules;
        public cStepGetData():base()
        {
            // The list starts empty, not null, so callers can add rules at once. The setter can
            // still replace it, including with null.
            m_gDataRules = new List<gDataRule>();
            // These set the base-class tags that declare the data this step expects and the data
            // it produces.
            inputType = cGlobal.ParaType.Urls;
            outType = cGlobal.ParaType.DataTable;
        }
        ~cStepGetData()
        {
            // The finalizer only drops the reference to the list.
            m_gDataRules = null;
        }
        public List<gDataRule> gDataRules
        {
            get { return m_gDataRules; }
            set { m_gDataRules = value; }
        }
    }
    public class gDataRule
    {
        private int m_index;
        private string m_dataRule;
        private string m_ruleName;
        private cGlobal.GatherDataType m_dType;
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }
        public string DataRule
        {
            get { return m_dataRule; }
            set { m_dataRule = value; }
        }
        public string  ruleName
        {
            get { return m_ruleName; }
            set { m_ruleName = value; }
        }
        public cGlobal.GatherDataType dType
        {
            get { return m_dType; }
            set { m_dType = value; }
        }
    }
}
