/*
 * UserWorldPrivilege links a user to a world at a given privilege level.
 */
namespace PrideRel.Core
{
    public class UserWorldPrivilege:Entity
    {
        #region Properties

        public virtual World World { get; set; }
        public virtual PrivilegeLevel PrivilegeLevel { get; set; }
        public virtual User User { get; set; }

        #endregion
    }
}
