/*
 * Schedules a living story to run for one character at a set time. The constructor stamps the
 * creation time from the shared Clock, and a caller fills in Character, LivingStory and
 * DateTimeToExecute. Execute then marks the run time and checks whether the story is open to the
 * character. If it is, it applies the story's quality effects and may return a new scheduled entry
 * for a linked story. The outcome goes into a Result for the caller, and a timestamped note goes
 * into LogMessage.
 */
using System;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    /// <summary>
    /// a Storylet on a timer to be executed at some point
    /// </summary>
    public class CharacterLivingStory : Entity, IWorldContained
    {
        private Character _character;
        private LivingStory _livingStory;
        private DateTime _createdAt;
        private DateTime _dateTimeToExecute;
        private DateTime? _dateTimeExecuted;
        private string _logMessage;

        public CharacterLivingStory()
        {
            CreatedAt = Clock.Instance.Now();
        }

        public virtual Character Character
        {
            get { return _character; }
            set { _character = value; }
        }
    
        public virtual LivingStory LivingStory
        {
            get { return _livingStory; }
            set
            {
                _livingStory = value;
            }
        }
    
        public virtual DateTime CreatedAt
        {
            get { return _createdAt; }
            set { _createdAt = value; }
        }

        public virtual DateTime DateTimeToExecute
        {
            get { return _dateTimeToExecute; }
            set { _dateTimeToExecute = value; }
        }

        public virtual DateTime? DateTimeExecuted
        {
            get { return _dateTimeExecuted; }
            set { _dateTimeExecuted = value; }
        }
      
        public virtual string LogMessage
        {
            get { return _logMessage; }
            set { _logMessage = value; }
        }

        /// <summary>
        /// Returns Failure("Not eligible") with no Content when the story is closed to the
        /// character. Otherwise it returns Success, with the effect messages in Message and, where
        /// a linked story exists, the follow-on entry in Content.
        /// </summary>
        public virtual Result<CharacterLivingStory> Execute()
        {
            // Set before the eligibility check, so an ineligible run still counts as executed.
            DateTimeExecuted = Clock.Instance.Now();
            CharacterLivingStory newLivingStory = null;
            var logMessage = "Not eligible";
            var result = Result<CharacterLivingStory>.Failure(logMessage);

            if (LivingStory.OpenFor(Character))
            {
                result = Result<CharacterLivingStory>.Success();
                // The quality effects are applied only on the eligible path; their messages become
                // the result's Message.
                result.Message = LivingStory.BestowQualityEffects(Character).GetMessagesAsString();
                logMessage = "Eligible";
                if (LivingStory.LinkedLivingStory != null)
                {
                    logMessage = logMessage  + " , new linked story : " + LivingStory.LinkedLivingStory.Name;
                    // The follow-on entry is only built and returned in Content; it is not stored
                    // anywhere here. With AfterHours = 24 and now at 10:00, it is due at 10:00 the
                    // next day.
                    newLivingStory = new CharacterLivingStory()
                                         {
                                             Character = this.Character,
                                             LivingStory = LivingStory.LinkedLivingStory,
                                             DateTimeToExecute = Clock.Instance.Now().AddHours(LivingStory.LinkedLivingStory.AfterHours),
                                         };
                    result.Content = newLivingStory;
                }
            }

            // Gives, for example, "Eligible , new linked story : Name" followed by the current
            // clock time.
            LogMessage = logMessage +" "+Clock.Instance.Now();
            return result;
        }

        public virtual World World
        {
            // Read through LivingStory, so it needs LivingStory to be set first.
            get { return LivingStory.World; }
        }
    }
}
