/*
 * Integration tests that go through the data classes to the database behind the configured
 * connection string. They cover role and module-right create, read, update and delete through the
 * factory, a message posted and read back from page one, the exception types Message throws, and
 * member registration checks. Names get a random suffix from Unique, so repeated runs and rows
 * left by earlier runs don't collide.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Galratix.Common.Configuration;
using Galratix.DALFactory;
using Galratix.IDAL;
using Galratix.Logic.MessageBoard;
using Galratix.Logic.User;
using Galratix.Model;
using Xunit;

namespace Galratix.Tests
{
    /// <summary>
    /// 数据层：经 SQL Server 替身到 MariaDB（由 run.sh test 启动）
    /// </summary>
    public class DataTests
    {
        static string Unique(string prefix)
        {
            // The prefix plus eight hexadecimal digits: Unique("u") is 9 characters, which stays
            // inside the 3–16 nickname range.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void RolesThroughTheFactory()
        {
            IRole roles = DataAccess.CreateRole();
            string name = Unique("r");
            Assert.Equal(1, roles.AddRole(new RoleInfo { MemberRole_Name = name, MemberRole_RightValue = 7, MemberRole_Description = "版主" }));

            // Single throws unless exactly one role has the name, so with a random name this
            // confirms one insert.
            RoleInfo added = roles.GetAllRole().Single(r => r.MemberRole_Name == name);
            Assert.Equal(7, added.MemberRole_RightValue);
            Assert.Equal("版主", added.MemberRole_Description);

            added.MemberRole_RightValue = 9;
            Assert.Equal(1, roles.UpdRole(added));
            // Only the id is filled in, so GetOneRole is expected to look up by MemberRole_Id
            // alone.
            Assert.Equal(9, roles.GetOneRole(new RoleInfo { MemberRole_Id = added.MemberRole_Id }).MemberRole_RightValue);

            Assert.Equal(1, roles.DelRole(added));
            Assert.DoesNotContain(roles.GetAllRole(), r => r.MemberRole_Name == name);
        }

        [Fact]
        public void UnknownRoleGivesAnEmptyRoleInfo()
        {
            // An id of -1 matches no role; the expected result is a RoleInfo with id 0 and an
            // empty name, not null.
            RoleInfo role = DataAccess.CreateRole().GetOneRole(new RoleInfo { MemberRole_Id = -1 });
            Assert.Equal(0, role.MemberRole_Id);
            Assert.Equal("", role.MemberRole_Name);
        }

        [Fact]
        public void ModelRightsThroughTheFactory()
        {
            IModelRight rights = DataAccess.CreateModelRight();
            string name = Unique("m");
            Assert.Equal(1, rights.AddModeRight(new ModeRightInfo { ModelRight_Name = name, ModelRight_Value = 4, ModelRight_Description = "留言板" }));

            ModeRightInfo added = rights.GetAllModeRight().Single(m => m.ModelRight_Name == name);
            // Here GetOneModeRight gets the full listed object, unlike the role test, which passes
            // only an id.
            Assert.Equal("留言板", rights.GetOneModeRight(added).ModelRight_Description);

            added.ModelRight_Name = name + "改";
            added.ModelRight_Value = 8;
            Assert.Equal(1, rights.UdpModeRight(added));
            Assert.Equal(8, rights.GetOneModeRight(added).ModelRight_Value);
            Assert.Equal(name + "改", rights.GetOneModeRight(added).ModelRight_Name);

            Assert.Equal(1, rights.DelModeRight(added));
            // The check uses the id because the name was changed above.
            Assert.DoesNotContain(rights.GetAllModeRight(), m => m.ModelRight_Id == added.ModelRight_Id);
        }
    
        [Fact]
        public void MessagePostedAndReadBackFromItsPage()
        {
            string text = Unique("留言");
            Message message = new Message(WebConfig.ConnectionString);
            message.MessConnInit();
            message.ParamAdd(new SqlParameter("@teamid", SqlDbType.Int), 1, 0);
            message.ParamAdd(new SqlParameter("@author", SqlDbType.VarChar, 50), "小明", 1);
            message.ParamAdd(new SqlParameter("@content", SqlDbType.VarChar, 1000), text, 2);
            Assert.True(message.MesssProNoneReturnExecute("addMessage"));
            message.Clear();

            MessageDataDeal deal = new MessageDataDeal(WebConfig.ConnectionString);
            deal.MessConnInit();
            deal.ParamAdd(new SqlParameter("@teamid", SqlDbType.Int), 1, 0);
            deal.ParamAdd(new SqlParameter("@pageIndex", SqlDbType.Int), 1, 1);
            deal.ParamAdd(new SqlParameter("@pageSize", SqlDbType.Int), 10, 2);
            // Rows[0] is taken as the message just posted, so page 1 is expected to put the newest
            // message first.
            DataRow newest = deal.MessBigPage("getMessagePage").Tables["MessView"].Rows[0];
            Assert.Equal(text, newest["Message_Content"]);
            Assert.Equal("小明", newest["Message_Author"]);

            // Exactly two LastModifiedAttribute entries are expected; inherit false counts only
            // those declared on Message itself.
            Assert.Equal(2, typeof(Message).GetCustomAttributes(typeof(LastModifiedAttribute), false).Length);
        }

        [Fact]
        public void MessageFailuresComeAsItsOwnExceptions()
        {
            // Port 1 with a two-second timeout makes the connection fail fast; Assert.Throws needs
            // exactly SqlconnectionException, not a subclass.
            Message message = new Message("Data Source=127.0.0.1,1;Connect Timeout=2;User ID=sa;Password=x");
            Assert.Throws<SqlconnectionException>(() => message.MessConnInit());

            Message unknown = new Message(WebConfig.ConnectionString);
            unknown.MessConnInit();
            // An unknown procedure name must surface as exactly MessageDataDealException.
            Assert.Throws<MessageDataDealException>(() => unknown.MesssProNoneReturnExecute("noSuchProcedure"));
            unknown.Clear();
        }

        [Fact]
        public void MemberAddedIsFoundAndUnknownCodeIsRefused()
        {
            Users users = new Users();
            string name = Unique("u");
            // The fresh email must be absent first, then after adusers both the email and the
            // nickname must be found.
            Assert.False(users.mailExist(name + "@example.com"));
            Assert.True(users.adusers(name + "@example.com", name, "secret1", new DateTime(1990, 7, 15), 1));
            Assert.True(users.mailExist(name + "@example.com"));
            Assert.True(users.friendNameExist(name));
            // An unknown code must update no row, so the result is false.
            Assert.False(users.rescoverPassword("nosuchcode", "secret2"));
        }
    }
}
