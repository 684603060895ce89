/*
 * Builds the SqlParameter objects that the data-parameter classes pass to stored procedures. The
 * input, output and return-value helpers all delegate to MakeParam, which only differs in
 * direction and value. The parameter classes for roles and module rights inherit from this class,
 * so their builder methods call these helpers directly.
 */
using System.Data;
using System.Data.SqlClient;
namespace Galratix.SQLDAL.SQLParameters
{
/// <summary>
/// CreateDataParam 创建传递参数至数据库的参数
/// </summary>

    class CreateDataParam
    {
        /// <summary>
        /// Overwritten on every MakeParam call. Each call returns a new object, so parameters
        /// handed out earlier are not affected.
        /// </summary>
        private SqlParameter param;

        #region MakeInParam   ---输入参数
        public SqlParameter MakeInParam(string ParamName, SqlDbType DbType, int Size, object Value)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Input, Value);
        }
        #endregion

        #region	 MakeOutParam  ---输出参数
        public SqlParameter MakeOutParam(string ParamName, SqlDbType DbType, int Size)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Output, null);
        }
        #endregion

        #region	 MakeRetParam ---返回参数
        public SqlParameter MakeRetParam(string ParamName, SqlDbType DbType, int Size)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.ReturnValue, null);
        }
        #endregion 

        #region 创建SqlParameter参数General
        public SqlParameter MakeParam(string ParamName, SqlDbType DbType, int Size, ParameterDirection Direction, object Value)
        {
            // A size of 0 or less picks the constructor without a size. For example,
            // MakeOutParam("@x", SqlDbType.Int, 0) ends up with no explicit size.
            if (Size > 0)
                param = new SqlParameter(ParamName, DbType, Size);
            else
                param = new SqlParameter(ParamName, DbType);

            param.Direction = Direction;
            // The value is left unset only for an output or return-value parameter given null. An
            // input parameter gets its value even when that value is null.
            if (!((Direction == ParameterDirection.Output || Direction == ParameterDirection.ReturnValue) && Value == null))
                param.Value = Value;
            return param;
        }
        #endregion	
    }
}
