/*
 * Implements the role data-access interface on the shared SQL base class, with every operation
 * returning a fixed value and ignoring any argument.
 */
using Galratix.DBUtility;
using Galratix.IDAL;
using Galratix.Model;
namespace Galratix.SQLDAL
{
     internal class Role: SqlDataBase, IRole
     {
         public RoleInfo GetOneRole(RoleInfo roleInfo)
         {
             // A new default RoleInfo is returned, so nothing from the passed roleInfo carries
             // over.
             return new RoleInfo();
         }
         /// <summary>
         /// Returns an empty array.
         /// </summary>
         public RoleInfo[] GetAllRole()
         {
             return new RoleInfo[0];
         }
         /// <summary>
         /// Add, update and delete each return 0 whatever role is passed.
         /// </summary>
         public int AddRole(RoleInfo roleInfo)
         {
             return 0;
         }
         public int UpdRole(RoleInfo roleInfo)
         {
             return 0;
         }
         public int DelRole(RoleInfo roleInfo)
         {
             return 0;
         }
     }
}
