/*
 * Sets out role data access: get one or all RoleInfo records, and add, update or delete one, each
 * returning an int.
 */
using Galratix.Model;
namespace Galratix.IDAL
{
    public interface IRole
    {
        RoleInfo GetOneRole(RoleInfo roleInfo);
        RoleInfo[] GetAllRole();
        int AddRole(RoleInfo roleInfo);
        int UpdRole(RoleInfo roleInfo);
        int DelRole(RoleInfo roleInfo);
    }
}
