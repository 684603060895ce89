/*
 * Converts between ModeRightInfo records and the SqlParameter arrays and DataTables used by the
 * module-right stored procedures. An instance holds one record, given to the constructor or newly
 * created. Each builder method reads that record, makes input parameters through CreateDataParam,
 * stores the array in Parameters and returns it. ChangeFromDT goes the other way, reading one
 * record per row. The same four name constants serve as parameter names and as DataTable column
 * names. Result columns must therefore be named with the leading "@".
 */
using System.Data;
using System.Data.SqlClient;
namespace Galratix.SQLDAL.SQLParameters
{
    /// <summary>
    /// An internal class with no members.
    /// </summary>
    class EmptyDataParameters
    {
    }
    class ModelRightsDataParameters:CreateDataParam
    {
        private const string ModelRight_Id="@modelRight_Id";
        private const string ModelRight_Name="@modelRight_Name";
        private const string ModelRight_Value="@modelRight_Value";
        private const string ModelRight_Description="@modelRight_Description";
        /// <summary>
        /// The record every builder reads. With the constructor that takes a record, it is whatever
        /// the caller passed, null included, and the builders then throw when they dereference it.
        /// </summary>
        private Galratix.Model.ModeRightInfo myModeRightInfo;
        /// <summary>
        /// Holds only the array built most recently; every builder call replaces it.
        /// </summary>
        private SqlParameter[] _parameters;
        /// <summary>
        /// 模块权限信息
        /// </summary>
        public Galratix.Model.ModeRightInfo MyModeRightInfo
        {
            get { return myModeRightInfo; }
            set { myModeRightInfo = value; }
        }      
        /// <summary>
        /// 用于接受传递参数
        /// </summary>
        public SqlParameter[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        /// <summary>
        /// ModelRightsDataParameters初始化
        /// </summary>
        public ModelRightsDataParameters()
        {
            MyModeRightInfo = new Galratix.Model.ModeRightInfo();
        }
        /// <summary>
        /// ModelRightsDataParameters初始化
        /// </summary>
        /// <param name="modeRigntInfo"></param>
        public ModelRightsDataParameters(Galratix.Model.ModeRightInfo modeRigntInfo)
        {
            MyModeRightInfo = modeRigntInfo;
        }
        /// <summary>
        /// 把DataTable读出的数据，并将ModeRightInfo[]数组返回
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>ModeRightInfo[]</returns>
        public Galratix.Model.ModeRightInfo[] ChangeFromDT(DataTable dt)
        {
            // Sized from the row count, so an empty table gives an empty array and never null.
            Galratix.Model.ModeRightInfo[] modeRigntInfo = new Model.ModeRightInfo[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // DBNull or non-numeric text makes int.Parse throw.
                modeRigntInfo[i] = new Model.ModeRightInfo();
                // Columns are looked up by the "@"-prefixed constants, so a column under any other
                // name makes the row indexer throw.
                modeRigntInfo[i].ModelRight_Id =int.Parse(dr[ModelRight_Id].ToString());
                modeRigntInfo[i].ModelRight_Name = dr[ModelRight_Name].ToString();
                modeRigntInfo[i].ModelRight_Value = int.Parse(dr[ModelRight_Value].ToString());
                modeRigntInfo[i].ModelRight_Description = dr[ModelRight_Description].ToString();
            }
            return modeRigntInfo;
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] AddModeRightParam()
        {
            // Adding sends only name, value and description, with no id. The text fields are sized
            // at 200 and the value as a 4-byte int.
            SqlParameter[] Parameters =
            {        
                 MakeInParam(ModelRight_Name , SqlDbType.VarChar , 200 , this.MyModeRightInfo.ModelRight_Name),
                 MakeInParam(ModelRight_Value , SqlDbType.Int , 4 , this.MyModeRightInfo.ModelRight_Value),
                 MakeInParam(ModelRight_Description , SqlDbType.VarChar , 200 , this.MyModeRightInfo.ModelRight_Description),
                };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// 查找单一权限参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetOneModeRightParam()
        { 
            // Fetching and deleting both send the id alone, as a single-element array.
            SqlParameter[] Parameters =
            { MakeInParam(ModelRight_Id , SqlDbType.Int , 4 , this.MyModeRightInfo.ModelRight_Id)   };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// 修改模块权限--参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] UdpModeRightParam()
        {
            SqlParameter[] Parameters =
            {        
                 MakeInParam(ModelRight_Id , SqlDbType.Int , 4 , this.MyModeRightInfo.ModelRight_Id),
                 MakeInParam(ModelRight_Name , SqlDbType.VarChar , 200 , this.MyModeRightInfo.ModelRight_Name),
                 MakeInParam(ModelRight_Value , SqlDbType.Int , 4 , this.MyModeRightInfo.ModelRight_Value),
                 MakeInParam(ModelRight_Description , SqlDbType.VarChar , 200 , this.MyModeRightInfo.ModelRight_Description),
                };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// 删除模块参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] DelModeRightParam()
        {
            // Same single-id array as the lookup, built again from the current record.
            SqlParameter[] Parameters =
            { MakeInParam(ModelRight_Id , SqlDbType.Int , 4 , this.MyModeRightInfo.ModelRight_Id)   };

            this.Parameters = Parameters;

            return Parameters;
        }
   }
}
