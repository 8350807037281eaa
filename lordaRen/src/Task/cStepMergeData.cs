/*
 * Holds a merge step's settings as plain properties: two integers, Data1 and Data2, a MergeType
 * and a PK string. It has no constructor of its own, so the inherited parameter kinds keep
 * whatever cBaseStep gives them.
 */
using pelriVan.Tasks;
using pelriVan.Resource;

namespace lordaRen.Task
{
    public class cStepMergeData : cBaseStep
    {
        /// <summary>
        /// Data1 and Data2 default to 0 and PK defaults to null until they are set.
        /// </summary>
        private int _Data1;
        private int _Data2;
        private cGlobal.MergeType _MergeDataType;
        private string _PK;
        public int Data1
        {
            get { return _Data1; }
            set { _Data1 = value; }
        }
        public int Data2
        {
            get { return _Data2; }
            set { _Data2 = value; }
        }
        public cGlobal.MergeType MergeDataType
        {
            get { return _MergeDataType; }
            set { _MergeDataType = value; }
        }
        public string PK
        {
            get { return _PK; }
            set { _PK = value; }
        }
    }
}
