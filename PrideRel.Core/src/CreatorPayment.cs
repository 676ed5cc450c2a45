/*
 * Records one payment to a creator: who was paid, when, to which email address, an amount in
 * pounds sterling, and the world it belongs to. Unlike CharacterLivingStory, which reads World
 * through its living story, this class stores World in its own field.
 */
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class CreatorPayment : Entity, IWorldContained
    {
        private User _creator;
        private System.DateTime _dateTimePaid;
        private string _toEmailAddress;
        /// <summary>
        /// Held as decimal so monetary amounts keep exact decimal values.
        /// </summary>
        private decimal _gbpAmount;
        private World _world;

        public virtual User Creator
        {
            get { return _creator; }
            set { _creator = value; }
        }

        public virtual System.DateTime DateTimePaid
        {
            get { return _dateTimePaid; }
            set { _dateTimePaid = value; }
        }

        public virtual string ToEmailAddress
        {
            get { return _toEmailAddress; }
            set { _toEmailAddress = value; }
        }

        public virtual decimal GBPAmount
        {
            get { return _gbpAmount; }
            set { _gbpAmount = value; }
        }

        public virtual World World
        {
            get
            {
                return _world;
            }
            set
            {
                _world = value;
            }
        }
    }
}
