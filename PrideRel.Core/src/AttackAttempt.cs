/*
 * AttackAttempt records one combat exchange: both characters, the strategy each chose, the outcome
 * and the dosh stolen.
 */
using System;
using PrideRel.Core.Enums;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class AttackAttempt : Entity
    {
        #region Properties

        public virtual Character Attacker { get; set; }
        public virtual Character Defender { get; set; }
        public virtual CombatStrategy AttackerStrategy { get; set; }
        public virtual CombatStrategy DefenderStrategy { get; set; }
        public virtual CombatResult Result { get; set; }
        public virtual int DoshStolen { get; set; }
        public virtual DateTime AttackDateTime { get; set; }

        #endregion

        /// <summary>
        /// The parameterless constructor leaves AttackDateTime at its default, so callers that use
        /// it must set the time themselves.
        /// </summary>
        public AttackAttempt() { }

        /// <summary>
        /// The full constructor fills every property and stamps the attempt with the game clock's
        /// current time.
        /// </summary>
        public AttackAttempt(Character attacker, Character defender, CombatStrategy attackerStrategy,
            CombatStrategy defenderStrategy, CombatResult result, int doshStolen)
        {
            Attacker = attacker;
            Defender = defender;
            AttackerStrategy = attackerStrategy;
            DefenderStrategy = defenderStrategy;
            DoshStolen = doshStolen;
            Result = result;

            AttackDateTime = Clock.Instance.Now(); //Set here to ensure we're using the game Now - used to be set by schema
        }
    }
}
