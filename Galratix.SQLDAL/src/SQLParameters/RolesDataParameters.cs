/*
 * Converts between RoleInfo records and the SqlParameter arrays and DataTables used by the role
 * stored procedures. An instance wraps one RoleInfo, and every builder reads that record, creates
 * input parameters through the inherited CreateDataParam helpers, records the array in Parameters
 * and returns it. ChangeFromDT maps result rows back to RoleInfo objects by looking up columns
 * with the same "@"-prefixed constants used as parameter names. The role name is limited to 20
 * characters and the description to 200, and both ids and right values are 4-byte ints.
 */
using System.Data;
using System.Data.SqlClient;
namespace Galratix.SQLDAL.SQLParameters
{
    /// <summary>
    /// RolesDataParameters 处理角色的SQL语句
    /// </summary>
    /// <param name="MemberRole_Id">角色Id</param>
    /// <param name="MemberRole_Name">角色名称</param>
    /// <param name="MemberRole_RightValue">角色权限值</param>
    /// <param name="MemberRole_Description">角色描述</param>
    class RolesDataParameters : CreateDataParam
    {
        const string MemberRole_Id = "@memberRole_Id";
        const string MemberRole_Name = "@memberRole_Name";
        const string MemberRole_RightValue = "@memberRole_RightValue";
        const string MemberRole_Description = "@memberRole_Description";
        /// <summary>
        /// Set by one constructor or the other. The parameterless one guarantees a non-null record,
        /// but the other stores whatever it receives.
        /// </summary>
        private Galratix.Model.RoleInfo myRoleInfo;
        /// <summary>
        /// Replaced by each builder call, so it reflects only the last array built.
        /// </summary>
        private SqlParameter[] _parameters;
        /// <summary>
        /// 系统角色
        /// </summary>
        public Galratix.Model.RoleInfo MyRoleInfo
        {
            get { return myRoleInfo; }
            set { myRoleInfo = value; }
        }      
        /// <summary>
        /// 用于接受参数
        /// </summary>
        public SqlParameter[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        /// <summary>
        /// RolesDataParameters初始化
        /// </summary> 
        public RolesDataParameters()
        {
            MyRoleInfo = new Model.RoleInfo();
        }
        public RolesDataParameters(Galratix.Model.RoleInfo roleInfo)
        {
            MyRoleInfo = roleInfo;
        }
        /// <summary>
        /// 把DataTable数据读出，并转化为RoleInfo[]数组
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>RoleInfo[]</returns>
        public Galratix.Model.RoleInfo[] ChangeFromDT(DataTable dt)
        {
            // An empty table yields a zero-length array, so GetAllRole returns an empty array
            // rather than null when the query finds no rows.
            Galratix.Model.RoleInfo[] roleInfo = new Model.RoleInfo[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // A DBNull or non-numeric id makes int.Parse throw.
                roleInfo[i] = new Model.RoleInfo();
                // Columns are read by names such as "@memberRole_Id", so the result set has to use
                // those exact column names.
                roleInfo[i].MemberRole_Id = int.Parse(dr[MemberRole_Id].ToString());
                roleInfo[i].MemberRole_Name = dr[MemberRole_Name].ToString();
                // The right value must hold integer text too, or int.Parse throws for this row and
                // the conversion is abandoned.
                roleInfo[i].MemberRole_RightValue = int.Parse(dr[MemberRole_RightValue].ToString());
                roleInfo[i].MemberRole_Description = dr[MemberRole_Description].ToString();
            }
            return roleInfo;
        }
        /// <summary>
        /// 得到单一角色的参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetGetOneRoleParam()
        {
            // The lookup needs only the id, so this array has one element, the same shape that
            // GetDelRoleParam builds.
            SqlParameter[] Parameters =
            { MakeInParam(MemberRole_Id , SqlDbType.Int , 4 , this.MyRoleInfo.MemberRole_Id)   };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// GetAddRoleParam 得到添加角色的参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetAddRoleParam()
        {
            // No id is sent when adding. The name is sent as VarChar sized 20 and the description
            // as VarChar sized 200.
            SqlParameter[] Parameters =
            {        
                 MakeInParam(MemberRole_Name , SqlDbType.VarChar , 20 , this.MyRoleInfo.MemberRole_Name),
                 MakeInParam(MemberRole_RightValue , SqlDbType.Int , 4 , this.MyRoleInfo.MemberRole_RightValue),
                 MakeInParam(MemberRole_Description , SqlDbType.VarChar , 200 , this.MyRoleInfo.MemberRole_Description),
                };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// 得到修改角色的参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetUpdRoleParam()
        {
            // Update sends the id followed by the same three fields as the add parameters, with
            // the same sizes.
            SqlParameter[] Parameters =
            {        
                 MakeInParam(MemberRole_Id , SqlDbType.Int , 4 , this.MyRoleInfo.MemberRole_Id),
                 MakeInParam(MemberRole_Name , SqlDbType.VarChar , 20 , this.MyRoleInfo.MemberRole_Name),
                 MakeInParam(MemberRole_RightValue , SqlDbType.Int , 4 , this.MyRoleInfo.MemberRole_RightValue),
                 MakeInParam(MemberRole_Description , SqlDbType.VarChar , 200 , this.MyRoleInfo.MemberRole_Description),
                };

            this.Parameters = Parameters;

            return Parameters;
        }
        /// <summary>
        /// GetDelRoleParam 得到删除角色的参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetDelRoleParam()
        {
            // Deleting identifies the role by id only.
            SqlParameter[] Parameters =
            { MakeInParam(MemberRole_Id , SqlDbType.Int , 4 , this.MyRoleInfo.MemberRole_Id)   };

            this.Parameters = Parameters;

            return Parameters;
        }
    }
}
