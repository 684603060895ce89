/*
 * Groups four int ids into one record, each stored through a get/set property and starting at 0.
 */
namespace Galratix.Model
{
    /// <summary>
    /// It has no access modifier, so it is internal, and code outside this assembly cannot use it.
    /// </summary>
    class TeamPermissioInfo
    {
        /// <summary>
        /// Because every field starts at 0, an unset id cannot be told apart from an id of 0.
        /// </summary>
        private int teamPermission_id = 0;
        public int TeamPermission_id
        {
            get { return teamPermission_id; }
            set { teamPermission_id = value; }
        }
        private int teamPermission_TeamId = 0;

        public int TeamPermission_TeamId
        {
            get { return teamPermission_TeamId; }
            set { teamPermission_TeamId = value; }
        }
        private int teamPermission_roleId=0;

        public int TeamPermission_roleId
        {
            get { return teamPermission_roleId; }
            set { teamPermission_roleId = value; }
        }
        private int teamPermission_memberId=0;

        public int TeamPermission_memberId
        {
            get { return teamPermission_memberId; }
            set { teamPermission_memberId = value; }
        }
    }
}
