/*
 * Runs stored procedures against the configured connection string, each call with its own
 * connection that the using block disposes. Both public operations build their command through
 * CreateProcCommand, which sets the stored-procedure type and attaches the caller's parameters.
 */
using System.Data;
using System.Data.SqlClient;
using Galratix.Common.Configuration;

namespace Galratix.DBUtility
{
    /// <summary>
    /// SqlDataBase 执行存储过程的数据库操作类，每次调用打开并关闭一次连接
    /// </summary>
    public class SqlDataBase
    {
        private SqlCommand CreateProcCommand(SqlConnection conn, string procName, SqlParameter[] prams)
        {
            SqlCommand cmd = new SqlCommand(procName, conn);
            cmd.CommandType = CommandType.StoredProcedure;
            // A null array leaves the command without parameters, as the parameterless RunDTProc
            // relies on.
            if (prams != null)
            {
                cmd.Parameters.AddRange(prams);
            }
            return cmd;
        }

        /// <summary>
        /// 执行存储过程，返回受影响的行数
        /// </summary>
        public int RunProc(string procName, SqlParameter[] prams)
        {
            using (SqlConnection conn = new SqlConnection(WebConfig.ConnectionString))
            {
                conn.Open();
                // SQL Server reports -1 here when the procedure runs SET NOCOUNT ON, so callers
                // that test for > 0 treat that as failure.
                return CreateProcCommand(conn, procName, prams).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行无参数的存储过程，返回结果DataTable
        /// </summary>
        public DataTable RunDTProc(string procName)
        {
            return RunDTProc(procName, null);
        }

        /// <summary>
        /// 执行存储过程，返回结果DataTable
        /// </summary>
        public DataTable RunDTProc(string procName, SqlParameter[] prams)
        {
            using (SqlConnection conn = new SqlConnection(WebConfig.ConnectionString))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection because it is still closed; only the first
                // result set lands in the table.
                new SqlDataAdapter(CreateProcCommand(conn, procName, prams)).Fill(dt);
                return dt;
            }
        }
    }
}
