/*
 * Holds one SqlDataBase, created once, that every caller of Access shares.
 */
namespace Galratix.DBUtility
{
    /// <summary>
    /// 数据访问类共用的数据库操作对象
    /// </summary>
    public class DataBase
    {
        private static readonly SqlDataBase access = new SqlDataBase();

        public static SqlDataBase Access
        {
            get { return access; }
        }
    }
}
