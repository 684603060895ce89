/*
 * Module-right records are read from and written to SQL Server through named stored procedures.
 * Each method wraps the record in a ModelRightsDataParameters, asks it for the SqlParameter array
 * that fits the procedure, and runs the procedure through the shared DataBase.Access object. Reads
 * turn the returned DataTable into records with ChangeFromDT. Writes return the RunProc result, or
 * 1 after a caught exception. Every exception is caught, printed to the console and never
 * rethrown.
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
    public class ModelRights:Galratix.IDAL.IModelRight
    {
        /// <summary>
        /// Each instance takes its database object from DataBase.Access when it is constructed, so
        /// every method on one instance uses the same access object.
        /// </summary>
        SqlDataBase access = DataBase.Access;
        #region IModelRight 成员

        public int AddModeRight(Model.ModeRightInfo modeRightInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.ModelRightsDataParameters modelRightsDataParam = new ModelRightsDataParameters(modeRightInfo);
            try
            {
                i = this.access.RunProc("addModeRight", modelRightsDataParam.AddModeRightParam());
            }
            catch (Exception)
            {
                // Any exception becomes the return value 1 plus a console message, so callers only
                // see the failure through the returned number.
                i = 1;
                Console.WriteLine("添加模块权限失败");
            }
            return i;
        }

        public Model.ModeRightInfo GetOneModeRight(Model.ModeRightInfo modeRightInfo)
        {
            // Starts as a blank record, so a failed lookup returns this empty object rather than
            // null.
            Model.ModeRightInfo ret = new Model.ModeRightInfo();
            Galratix.SQLDAL.SQLParameters.ModelRightsDataParameters modelRightsDataParam = new ModelRightsDataParameters(modeRightInfo);
            try
            {
                DataTable dt = this.access.RunDTProc("getOneModeRight", modelRightsDataParam.GetOneModeRightParam());
                // An empty result table makes index 0 throw, and the catch below then leaves ret
                // as the blank record.
                ret = modelRightsDataParam.ChangeFromDT(dt)[0];
            }
            catch
            {
                Console.WriteLine("得到单一模块权限值失败");
            }
            return ret;
        }

        public Model.ModeRightInfo[] GetAllModeRight()
        {
            // Stays null if the procedure or the row conversion throws, so callers must check for
            // null.
            Galratix.Model.ModeRightInfo[] ret = null;
            Galratix.SQLDAL.SQLParameters.ModelRightsDataParameters modelRightsDataParam = new ModelRightsDataParameters();
            try
            {
                // The id parameter here is built from a newly constructed ModeRightInfo, because
                // the parameterless helper constructor is used.
                DataTable dt = this.access.RunDTProc("getAllModeRight", modelRightsDataParam.GetOneModeRightParam());
                ret = modelRightsDataParam.ChangeFromDT(dt);
            }
            catch
            {
                Console.WriteLine("得到所有模块权限值失败");
            }
            return ret;
        }

        public int UdpModeRight(Model.ModeRightInfo modeRightInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.ModelRightsDataParameters modelRightsDataParam = new ModelRightsDataParameters(modeRightInfo);
            try
            {
                // The update parameters carry the id of the row to change, then name, value and
                // description.
                i = this.access.RunProc("udpModeRight", modelRightsDataParam.UdpModeRightParam());
            }
            catch
            {
                i = 1;
                Console.WriteLine("修改模块权限值失败");
            }
            return i;
        }

        public int DelModeRight(Model.ModeRightInfo modeRightInfo)
        {
            int i = 0;
            Galratix.SQLDAL.SQLParameters.ModelRightsDataParameters modelRightsDataParam = new ModelRightsDataParameters(modeRightInfo);
            try
            {
                i = this.access.RunProc("delModeRight", modelRightsDataParam.DelModeRightParam());
            }
            catch
            {
                i = 1;
                Console.WriteLine("删除模块权限值失败");
            }
            return i;
        }

        #endregion

      
    }
}
