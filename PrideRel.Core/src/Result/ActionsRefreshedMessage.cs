/*
 * A result message telling the player their actions were refreshed. It carries a client script
 * holding the new current and daily action levels.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class ActionsRefreshedMessage : CoreMessage 
    {
        public ActionsRefreshedMessage(int newCurrentLevel, int newDailyLevel)
        {
            _message = "Your actions have been refreshed!";
            Image = "running";
            // The ints are concatenated into the call text, so (3, 10) gives
            // "setActionsLevel(3,10)".
            Script = "setActionsLevel(" + newCurrentLevel + "," + newDailyLevel + ")";
        }
    }
}
