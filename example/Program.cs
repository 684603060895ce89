/*
 * Runs each data path from start to finish. It adds a role, lists all roles, changes the rights
 * value of the last one listed, reads that value back and deletes the role, then does the same for
 * module rights. It then posts a message and prints the first page of five messages, and finally
 * prints the LastModifiedAttribute entries declared on Message. The configured database must
 * provide every procedure it calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Galratix.Common.Configuration;
using Galratix.DALFactory;
using Galratix.IDAL;
using Galratix.Logic.MessageBoard;
using Galratix.Model;

/// <summary>
/// 数据层的例子：角色、模块权限、留言板
/// </summary>
class Program
{
    static void Main()
    {
        IRole roles = DataAccess.CreateRole();
        RoleInfo role = new RoleInfo();
        role.MemberRole_Name = "版主";
        role.MemberRole_RightValue = 7;
        role.MemberRole_Description = "管理留言板";
        Console.WriteLine("添加角色: " + roles.AddRole(role));
        foreach (RoleInfo r in roles.GetAllRole())
        {
            Console.WriteLine("  角色 " + r.MemberRole_Id + " " + r.MemberRole_Name + " " + r.MemberRole_RightValue + " " + r.MemberRole_Description);
            // After the loop, role is the last row returned, not necessarily the one just added,
            // so the update and delete below act on that row; with an empty list it stays the
            // unsaved new RoleInfo.
            role = r;
        }
        role.MemberRole_RightValue = 9;
        Console.WriteLine("修改角色: " + roles.UpdRole(role) + ", 权限值现在是 " + roles.GetOneRole(role).MemberRole_RightValue);
        Console.WriteLine("删除角色: " + roles.DelRole(role));

        IModelRight rights = DataAccess.CreateModelRight();
        ModeRightInfo right = new ModeRightInfo();
        right.ModelRight_Name = "留言板";
        right.ModelRight_Value = 4;
        right.ModelRight_Description = "发表留言";
        Console.WriteLine("添加模块权限: " + rights.AddModeRight(right));
        foreach (ModeRightInfo m in rights.GetAllModeRight())
        {
            Console.WriteLine("  模块权限 " + m.ModelRight_Id + " " + m.ModelRight_Name + " " + m.ModelRight_Value + " " + m.ModelRight_Description);
            // As with roles, right ends up as the last listed module right.
            right = m;
        }
        right.ModelRight_Value = 8;
        Console.WriteLine("修改模块权限: " + rights.UdpModeRight(right) + ", 权限值现在是 " + rights.GetOneModeRight(right).ModelRight_Value);
        Console.WriteLine("删除模块权限: " + rights.DelModeRight(right));

        Message message = new Message(WebConfig.ConnectionString);
        // Each Message here calls MessConnInit before any parameter is added or a procedure runs.
        message.MessConnInit();
        // The last argument counts 0, 1, 2 in the order the parameters are added.
        message.ParamAdd(new SqlParameter("@teamid", SqlDbType.Int), 1, 0);
        message.ParamAdd(new SqlParameter("@author", SqlDbType.VarChar, 50), "小明", 1);
        message.ParamAdd(new SqlParameter("@content", SqlDbType.VarChar, 1000), "大家好！", 2);
        Console.WriteLine("发表留言: " + message.MesssProNoneReturnExecute("addMessage"));
        message.Clear();

        // The page query uses a new Message instead of the one cleared above.
        message = new Message(WebConfig.ConnectionString);
        message.MessConnInit();
        message.ParamAdd(new SqlParameter("@teamid", SqlDbType.Int), 1, 0);
        message.ParamAdd(new SqlParameter("@pageIndex", SqlDbType.Int), 1, 1);
        message.ParamAdd(new SqlParameter("@pageSize", SqlDbType.Int), 5, 2);
        // The rows are read from the table named MessView; a database null prints as an empty
        // string in the concatenation.
        foreach (DataRow row in message.MessBigPage("getMessagePage").Tables["MessView"].Rows)
        {
            Console.WriteLine("  留言 " + row["Message_Id"] + " " + row["Message_Author"] + ": " + row["Message_Content"] + " (" + row["Message_Time"] + ")");
        }

        foreach (LastModifiedAttribute change in typeof(Message).GetCustomAttributes(typeof(LastModifiedAttribute), false))
        {
            Console.WriteLine("Message 修改记录: " + change.ModifiedTime.ToString("yyyy-MM-dd") + " " + change.Changes);
        }
    }
}
