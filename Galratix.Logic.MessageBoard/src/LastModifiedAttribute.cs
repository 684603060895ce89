/*
 * An attribute recording a modification time and a change note. It may appear several times on one
 * class or method, and subclasses do not inherit it.
 */
using System;

namespace Galratix.Logic.MessageBoard
{
    [AttributeUsage(AttributeTargets.Class|AttributeTargets.Method,AllowMultiple=true,Inherited=false)]
    public class LastModifiedAttribute : System.Attribute
    {
        private DateTime modifiedTime;
        private string changes;

        public LastModifiedAttribute(string modifiedtime,string change)
        {
            // DateTime.Parse uses the current culture and throws FormatException on an unparsable
            // string, which surfaces when the attribute is read by reflection.
            this.modifiedTime = DateTime.Parse(modifiedtime);
            this.changes = change;
        }
        public DateTime ModifiedTime
        {
            get
            {
                return this.modifiedTime;
            }
        }
        public string Changes
        {
            get
            {
                return this.changes;
            }
        }
    }//封装类取得更改时间

}
