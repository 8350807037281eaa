/*
 * Holds settings for saving data: save type, connection string, table name, SQL statement and file
 * name, each a plain property with no checks.
 */
using System.Data;
using System.Data.OleDb;
using lordaRen;
namespace lordaRen.Task
{
    /// <summary>
    /// 保存数据
    /// </summary>
    public class cStepSaveDB : cBaseStep
    {
        public cStepSaveDB()
        {
            // Takes a DataTable as input and declares no output, so later steps receive nothing
            // from it.
            inputType = cGlobal.ParaType.DataTable;
            outType = cGlobal.ParaType.None;
        }

        private cGlobal.SaveDBType _dbType;//保存类型
        private string _dbConn;
        private string _tableName;
        /// <summary>
        /// Stored exactly as set; nothing here builds, runs or checks the statement.
        /// </summary>
        private string _Sql;//SQL语句
        private string _fileName;

        public cGlobal.SaveDBType dbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        public string dbConn
        {
            get { return _dbConn; }
            set { _dbConn = value; }
        }

        public string tableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string Sql
        {
            get { return _Sql; }
            set { _Sql = value; }
        }

        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
