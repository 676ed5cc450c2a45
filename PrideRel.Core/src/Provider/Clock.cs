using System;

namespace PrideRel.Core.Provider
{
    /// <summary>
    /// The game's clock: every game-time record takes its time from here.
    /// </summary>
    public class Clock
    {
        private static Clock _instance;

        public static Clock Instance
        {
            get { return _instance ?? (_instance = new Clock()); }
        }

        public virtual DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
