namespace PrideRel.Core.Result
{
    /// <summary>
    /// Result info that carries the attack attempt it describes.
    /// </summary>
    public class CombatResultInfo : CoreResultInfo 
    {
        #region Properties

        private AttackAttempt act;

        public AttackAttempt AttackAttempt
        {
            get { return act; }
            set { act = value; }
        }

        #endregion
    }
}
