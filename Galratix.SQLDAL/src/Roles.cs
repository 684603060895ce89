/*
 * Role records are read and changed through stored procedures named after each action. Every
 * method wraps the RoleInfo in a RolesDataParameters, takes the matching parameter array from it
 * and runs it on the shared DataBase.Access object. Rows that come back are turned into RoleInfo
 * objects by ChangeFromDT. Exceptions never leave these methods. Reads fall back to a blank role
 * or to null, and writes return 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Galratix.SQLDAL.SQLParameters;
using Galratix.IDAL;
using Galratix.Model;
using Galratix.DBUtility;
namespace Galratix.SQLDAL
{
    public class Roles:Galratix.IDAL.IRole
    {
        /// <summary>
        /// Each Roles instance takes this access object once, at construction, and shares it across
        /// all its calls.
        /// </summary>
        SqlDataBase access = DataBase.Access;
        /// <summary>
        /// 得到单一角色
        /// </summary>
        /// <param name="roleInfo"></param>
        /// <returns></returns>
        public Galratix.Model.RoleInfo GetOneRole(Galratix.Model.RoleInfo roleInfo)
        {
            // Returned unchanged when the query fails or finds no row, because indexing an empty
            // result at 0 throws and the catch skips the assignment.
            Galratix.Model.RoleInfo ret = new RoleInfo();
            Galratix.SQLDAL.SQLParameters.RolesDataParameters rolesDataParam = new RolesDataParameters(roleInfo);
            try
            {
                DataTable dt = this.access.RunDTProc("getOneRole", rolesDataParam.GetGetOneRoleParam());
                ret = rolesDataParam.ChangeFromDT(dt)[0];
            }
            catch
            {
                Console.WriteLine("得到单一角色失败");
            }
            return ret;
        }
        /// <summary>
        /// 得到所有角色
        /// </summary>
        /// <returns></returns>
        public Galratix.Model.RoleInfo[] GetAllRole()
        {
            Galratix.Model.RoleInfo[] ret = null;
            Galratix.SQLDAL.SQLParameters.RolesDataParameters rolesDataParam = new RolesDataParameters();
            try
            {
                // Called without a parameter array, so the helper object is used only to convert
                // the rows.
                DataTable dt = this.access.RunDTProc("getAllRole");
                ret = rolesDataParam.ChangeFromDT(dt);
            }
            catch
            {
                Console.WriteLine("得到所有角色失败");
            }
            
            return ret;
        }

        public int AddRole(Galratix.Model.RoleInfo roleInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.RolesDataParameters rolesDataParam = new RolesDataParameters(roleInfo);
            try
            {
                i = this.access.RunProc("addRole", rolesDataParam.GetAddRoleParam());
            }
            catch
            {
                // A caught exception is reported as 1, and the message goes to the console.
                i = 1;
                Console.WriteLine("添加角色失败");
            }
            return i;
        }

        public int UpdRole(Galratix.Model.RoleInfo roleInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.RolesDataParameters rolesDataParam = new RolesDataParameters(roleInfo);
            try
            {
                i = this.access.RunProc("updRole", rolesDataParam.GetUpdRoleParam());
            }
            catch
            {
                i = 1;
                Console.WriteLine("更新角色失败");
            }
            return i;
        }

        public int DelRole(Galratix.Model.RoleInfo roleInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.RolesDataParameters rolesDataParam = new RolesDataParameters(roleInfo);
            try
            {
                i = this.access.RunProc("delRole", rolesDataParam.GetDelRoleParam());
            }
            catch
            {
                i = 1;
                Console.WriteLine("删除角色失败");
            }
            return i;
        }

       
    }
}
