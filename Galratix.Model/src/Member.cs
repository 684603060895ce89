/*
 * Holds one member's record as a mutable object. Every public property simply reads or writes its
 * own private backing field, with no validation, conversion or change notification. Nothing links
 * the properties to each other, so callers may set them in any order and must keep related values
 * consistent themselves, such as Member_BackPasswordCode and Member_BackPasswordTime. No field has
 * an initializer, so a new instance starts with null strings, zero ints, false bools and
 * DateTime.MinValue for each DateTime.
 */
using System;

namespace Galratix.Model
{
    /// <summary>
    /// There is only the default constructor and no required-field check, so a new object stays
    /// empty until callers set what they need.
    /// </summary>
    public class Member
    {
        /// <summary>
        /// Defaults to 0 until assigned, so an unset id cannot be told apart from a real id of 0.
        /// </summary>
        private int _member_id;
        public int Member_Id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }
        private string _member_email;
        public string Member_Email
        {
            get { return _member_email; }
            set { _member_email = value; }
        }
        private string _member_password;
        /// <summary>
        /// Stores and returns exactly the string it is given; no hashing, trimming or length check
        /// happens here.
        /// </summary>
        public string Member_Password
        {
            get { return _member_password; }
            set { _member_password = value; }
        }

        private string _member_friendname;
        public string Member_FriendName
        {
            get { return _member_friendname; }
            set { _member_friendname = value; }
        }
        private string _member_name;

        public string Member_Name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }
        private DateTime _member_birthday;

        /// <summary>
        /// When unset this reads as DateTime.MinValue rather than null, so callers need their own
        /// rule to tell a missing value from a real one.
        /// </summary>
        public DateTime Member_birthday
        {
            get { return _member_birthday; }
            set { _member_birthday = value; }
        }
        private bool _member_sex;

        /// <summary>
        /// Being a bool, it has only two states, and an unset value reads as false.
        /// </summary>
        public bool Member_Sex
        {
            get { return _member_sex; }
            set { _member_sex = value; }
        }
        private int _member_location;

        public int Member_location
        {
            get { return _member_location; }
            set { _member_location = value; }
        }
        private string _member_workfor;

        public string Member_Workfor
        {
            get { return _member_workfor; }
            set { _member_workfor = value; }
        }
        private string _member_mphone;

        public string Member_Mphone
        {
            get { return _member_mphone; }
            set { _member_mphone = value; }
        }
        private string _member_qq;

        public string Member_Qq
        {
            get { return _member_qq; }
            set { _member_qq = value; }
        }
        private string _member_msn;

        public string Member_Msn
        {
            get { return _member_msn; }
            set { _member_msn = value; }
        }
        private string _member_index;

        public string Member_Index
        {
            get { return _member_index; }
            set { _member_index = value; }
        }
        private int _member_roleid;

        /// <summary>
        /// A plain int; no link to RoleInfo.MemberRole_Id is enforced, and it is 0 when unset.
        /// </summary>
        public int Member_Roleid
        {
            get { return _member_roleid; }
            set { _member_roleid = value; }
        }
        private DateTime _member_logintime;

        public DateTime Member_LoginTime
        {
            get { return _member_logintime; }
            set { _member_logintime = value; }
        }
        private string _member_loginip;
        /// <summary>
        /// This name starts with a lower-case m, unlike the other properties; C# names are
        /// case-sensitive, so callers must use this exact spelling.
        /// </summary>
        public string member_LoginIp
        {
            get { return _member_loginip; }
            set { _member_loginip = value; }
        }
        private string _member_brower;

        public string Member_brower
        {
            get { return _member_brower; }
            set { _member_brower = value; }
        }
        private string _member_os;

        public string Member_Os
        {
            get { return _member_os; }
            set { _member_os = value; }
        }
        private string _member_comefrom;

        public string Member_ComeFrom
        {
            get { return _member_comefrom; }
            set { _member_comefrom = value; }
        }
        private string _member_screensize;

        public string Member_Screensize
        {
            get { return _member_screensize; }
            set { _member_screensize = value; }
        }
        private string _member_face;

        public string Member_Face
        {
            get { return _member_face; }
            set { _member_face = value; }
        }

        private int _member_money;

        /// <summary>
        /// An int, so it can be negative, and callers' arithmetic wraps on overflow unless it runs
        /// in a checked context.
        /// </summary>
        public int Member_Money
        {
            get { return _member_money; }
            set { _member_money = value; }
        }
        private int _member_activevalue;

        public int Member_ActiveValue
        {
            get { return _member_activevalue; }
            set { _member_activevalue = value; }
        }
        private int _member_status;

        public int Member_Status
        {
            get { return _member_status; }
            set { _member_status = value; }
        }
        private bool _member_isonline;

        /// <summary>
        /// Only a stored flag; nothing here updates it from Member_LoginTime or from any other
        /// property.
        /// </summary>
        public bool Member_isonline
        {
            get { return _member_isonline; }
            set { _member_isonline = value; }
        }
        private string _member_sign;

        public string Member_sign
        {
            get { return _member_sign; }
            set { _member_sign = value; }
        }

        private string _member_backpasswordcode;

        /// <summary>
        /// Kept as a plain string beside Member_BackPasswordTime; the class never compares or
        /// clears either one, so any expiry check belongs to the caller.
        /// </summary>
        public string Member_BackPasswordCode
        {
            get { return _member_backpasswordcode; }
            set { _member_backpasswordcode = value; }
        }
        private DateTime _member_backpasswordtime;

        public DateTime Member_BackPasswordTime
        {
            get { return _member_backpasswordtime; }
            set { _member_backpasswordtime = value; }
        }


    }
}
