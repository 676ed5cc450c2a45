/*
 * A core result that also carries the AttackAttempt created by a combat.
 */
namespace PrideRel.Core.Result
{
    public class CombatResultInfo : CoreResultInfo 
    {
        #region Properties

        private AttackAttempt _attackAttempt;

        public AttackAttempt AttackAttempt
        {
            get { return _attackAttempt; }
            set { _attackAttempt = value; }
        }

        #endregion
    }
}
