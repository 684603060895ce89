/*
 * Runs a stored procedure that takes one int parameter and returns all its result sets in a
 * DataSet, using a new connection from the configured connection string.
 */
using System.Data;
using System.Data.SqlClient;
using Galratix.Common.Configuration;

namespace Galratix.Common.getSpReturn
{
    /// <summary>
    /// 执行只带一个int参数的存储过程
    /// </summary>
    public class SP_int_OneParmater
    {
        /// <summary>
        /// 执行存储过程，返回其结果集
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="paraName">参数名(不带@)</param>
        /// <param name="paraValue">参数值</param>
        public DataSet getDataSetByOnePara(string procName, string paraName, string paraValue)
        {
            using (SqlConnection conn = new SqlConnection(WebConfig.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(procName, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The @ prefix is added here, so callers pass the bare name; paraValue must parse
                // as an int, or int.Parse throws before the query runs.
                cmd.Parameters.Add("@" + paraName, SqlDbType.Int).Value = int.Parse(paraValue);
                DataSet ds = new DataSet();
                // Fill opens the still-closed connection itself and closes it again afterwards.
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }
    }
}
