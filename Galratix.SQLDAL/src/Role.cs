using Galratix.DBUtility;
using Galratix.IDAL;
using Galratix.Model;
namespace Galratix.SQLDAL
{
     /// <summary>
     /// Implements IRole on top of SqlDataBase; every method returns a fixed value and ignores its
     /// argument, touching no database.
     /// </summary>
     internal class Role: SqlDataBase, IRole
     {
         public RoleInfo GetOneRole(RoleInfo roleInfo)
         {
             RoleInfo result = new RoleInfo();
             return result;
         }
         /// <summary>
         /// Returns an empty array.
         /// </summary>
         public RoleInfo[] GetAllRole()
         {
             RoleInfo[] result = new RoleInfo[0];
             return result;
         }
         /// <summary>
         /// Always reports zero affected rows, so callers cannot tell success from failure.
         /// </summary>
         public int AddRole(RoleInfo roleInfo)
         {
             int result = 0;

             return result;
         }
         public int UpdRole(RoleInfo roleInfo)
         {
             int result = 0;
             return result;
         }
         public int DelRole(RoleInfo roleInfo)
         {
             int result = 0;
             return result;
         }
     }
}
