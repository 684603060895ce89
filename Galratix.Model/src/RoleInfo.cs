/*
 * Carries one member role as an id, a name, an int right value and a description, each a plain
 * read/write property.
 */
namespace Galratix.Model
{
    public class RoleInfo
    {
        private int memberRole_Id = 0;
        public int MemberRole_Id
        {
            get { return memberRole_Id; }
            set { memberRole_Id = value; }
        }
        /// <summary>
        /// Initialized to empty, so a new role reads as "" instead of null.
        /// </summary>
        private string memberRole_Name = "";

        public string MemberRole_Name
        {
            get { return memberRole_Name; }
            set { memberRole_Name = value; }
        }
        /// <summary>
        /// Only the int is stored; the class does no comparison against any ModeRightInfo value.
        /// </summary>
        private int memberRole_RightValue = 0;

        public int MemberRole_RightValue
        {
            get { return memberRole_RightValue; }
            set { memberRole_RightValue = value; }
        }
        private string memberRole_Description = "";

        public string MemberRole_Description
        {
            get { return memberRole_Description; }
            set { memberRole_Description = value; }
        }
    }
}
