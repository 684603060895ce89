/*
 * Message and MessageDataDeal each run stored procedures through one connection and one command
 * per instance. MessConnInit must come first: it opens the connection and creates a fresh command.
 * ParamAdd then adds each parameter. MessBigPage fills a DataSet and afterwards closes the
 * connection itself. Message alone also has MesssProNoneReturnExecute for a non-query, which
 * leaves the connection open until Clear runs. Each failure is rethrown as one of the
 * Exceptions.cs types, carrying only the inner message text.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Galratix.Logic.MessageBoard
{
    /// <summary>
    ///Message 的摘要说明
    ///留言板操作方法类
    /// </summary>
    [LastModified("2008-9-6", "加入了修改时间特性")]
    [LastModified("2008-9-14", "加入了新的存储过程调用方法")]
    public class Message
    {
        private string connectionString;

        /// <summary>
        /// MessConnInit creates both. The other members use sqlCmd without a null check, so calling
        /// them first raises NullReferenceException, which is then wrapped.
        /// </summary>
        private SqlConnection sqlCon;
        private SqlCommand sqlCmd;


        public Message(string ConStr)
        {
            this.connectionString = ConStr;
        }

        //初始化数据库连接
        public int MessConnInit()
        {
            try
            {
                // Open runs inside the try, so a bad connection string or an unreachable server
                // becomes SqlconnectionException. On success the return value is always 1.
                sqlCon = new SqlConnection(connectionString);
                sqlCon.Open();
                sqlCmd = new SqlCommand();
               
                return 1;
            }
            catch (Exception ex)
            {
                throw new SqlconnectionException(ex.Message); 
            }

        }
        /// <summary>
        ///添加数据库参数
        /// </summary>
        /// <param name="sqlParameter">sql数据库参数</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public bool ParamAdd(SqlParameter sqlParameter, object value, int index, int direction)
        {
            try
            {

                // When direction is 0, the parameter is added and its value is set by index. Any
                // other direction only adds it, keeping whatever Value and Direction the caller
                // set on the SqlParameter, such as an Output parameter.
                if (direction == 0)
                {
                    sqlCmd.Parameters.Add(sqlParameter);
                    // index must equal the parameter's position in the collection, which is the
                    // count before the add. A third parameter needs index 2; a smaller index
                    // overwrites an earlier parameter's value, and a larger one raises an
                    // exception that is wrapped.
                    sqlCmd.Parameters[index].Value = value;
                    return true;
                }
                else
                {
                    sqlCmd.Parameters.Add(sqlParameter);
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw new MessParamAddException("ParamAdd:" + ex.Message); 
            }

        }
        /// <summary>
        ///添加数据库参数
        /// </summary>
        /// <param name="sqlParameter">sql数据库参数</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public bool ParamAdd(SqlParameter sqlParameter, object value, int index)
        {
            try
            {
                // Behaves like direction 0 of the overload above, with the same index rule.
                sqlCmd.Parameters.Add(sqlParameter);
                sqlCmd.Parameters[index].Value = value;
                return true;
            }
            catch (Exception ex)
            {
                throw new MessParamAddException("ParamAdd:" + ex.Message); 
            }

        }

        //分页程序
        public DataSet MessBigPage(string procedureName)
        {
            try
            {

                // Reuses the command that ParamAdd filled, so every parameter added since
                // MessConnInit goes to procedureName.
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.CommandText = procedureName;
                sqlCmd.Connection = sqlCon;
                SqlDataAdapter sqlDa = new SqlDataAdapter(sqlCmd);

                DataSet messDataSet = new DataSet();

                // Fill stores the first result set as table MessView, and any further sets as
                // MessView1, MessView2 and so on.
                sqlDa.Fill(messDataSet, "MessView");

                sqlDa.Dispose();
                // After a successful fill, the command is disposed and the connection closed, so
                // another call needs MessConnInit again.
                sqlCmd.Dispose();
                if (sqlCon != null)
                {
                    sqlCon.Close();
                }
                return messDataSet;
            }
            catch (Exception ex)
            {
                throw new MessBigPageException("MessBigPage" + ex.Message);
            }
        }
        /// <summary>
        /// 执行存储没有返回值
        /// </summary>
        /// <param name="procedureName"></param>
        /// <returns></returns>
        public bool MesssProNoneReturnExecute(string procedureName)
        {
            try
            {
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.CommandText = procedureName;
                sqlCmd.Connection = sqlCon;
                // ExecuteNonQuery returns the number of affected rows. It returns 0 when no rows
                // changed, and -1 under SET NOCOUNT ON; both give false even though the procedure
                // ran.
                int rowCount = sqlCmd.ExecuteNonQuery();
                if (rowCount > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {

                throw new MessageDataDealException("MesssProNoneReturnExecute" + ex.Message);
            }

        }

        //请在操作完数据库之后关闭
        public void Clear()
        {
            // The null checks let Clear run before MessConnInit or after a failed one. Running it
            // again after MessBigPage repeats Dispose and Close, which both classes accept.
            if (sqlCmd != null)
            {
                sqlCmd.Dispose();
            }
            if (sqlCon != null)
            {
                sqlCon.Close();
            }
        }

    }




    /// <summary>
    /// 留言板：编辑，发表留言类MessageDataDeal 的摘要说明
    /// </summary>

    [LastModified("2008-9-6", "加入了修改时间特性")]
    public class MessageDataDeal
    {
        private string connectionString;

        private SqlConnection sqlCon;
        private SqlCommand sqlCmd;

        
        /// <summary>
        /// Mirrors Message with the same call order, but has no non-query method.
        /// </summary>
        public MessageDataDeal(string ConStr)
        {
            this.connectionString = ConStr;
        }
        //初始化数据库连接
        public int MessConnInit()
        {
            try
            {
                sqlCon = new SqlConnection(connectionString);
                sqlCon.Open();
                sqlCmd = new SqlCommand();
                return 1;
            }
            catch (Exception ex)
            {
                throw new SqlconnectionException(ex.Message); 
            }
        }
        /// <summary>
        ///添加数据库参数
        /// </summary>
        /// <param name="sqlParameter">sql数据库参数</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public bool ParamAdd(SqlParameter sqlParameter, object value, int index, int direction)
        {
            try
            {

                // Same direction and index rules as Message.ParamAdd.
                if (direction == 0)
                {
                    sqlCmd.Parameters.Add(sqlParameter);
                    sqlCmd.Parameters[index].Value = value;
                    return true;
                }
                else
                {
                    sqlCmd.Parameters.Add(sqlParameter);
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw new MessParamAddException("ParamAdd:" + ex.Message); 
            }

        }
        /// <summary>
        ///添加数据库参数
        /// </summary>
        /// <param name="sqlParameter">sql数据库参数</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public bool ParamAdd(SqlParameter sqlParameter, object value, int index)
        {
            try
            {
                sqlCmd.Parameters.Add(sqlParameter);
                sqlCmd.Parameters[index].Value = value;
                return true;
            }
            catch (Exception ex)
            {
                throw new MessParamAddException("ParamAdd:" + ex.Message); 
            }

        }

        //分页程序
        public DataSet MessBigPage(string procedureName)
        {
            try
            {

                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.CommandText = procedureName;
                sqlCmd.Connection = sqlCon;
                SqlDataAdapter sqlDa = new SqlDataAdapter(sqlCmd);

                DataSet messDataSet = new DataSet();

                // The result tables are named as in Message.MessBigPage, starting with MessView.
                sqlDa.Fill(messDataSet, "MessView");

                sqlDa.Dispose();
                sqlCmd.Dispose();
                if (sqlCon != null)
                {
                    sqlCon.Close();
                }
                return messDataSet;
            }
            catch (Exception ex)
            {
                throw new MessBigPageException("MessBigPage" + ex.Message);
            }
        }

        //请在操作完数据库之后关闭
        public void Clear()
        {
            // Needed after a failed MessBigPage, because the closing lines are skipped when Fill
            // throws.
            if (sqlCmd != null)
            {
                sqlCmd.Dispose();
            }
            if (sqlCon != null)
            {
                sqlCon.Close();
            }
        }
    }
}
