/*
 * Describes a shop for display: its name, image, description and sort order. It also links the
 * shop to an Exchange, a list of availabilities, and the requirements that make up its unlock
 * cost. There is no logic beyond the constructor.
 */
using System.Collections.Generic;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core
{
    public class Shop : Entity
    {
        private string _name;
        private string _image;
        private string _description;
        private int _ordering;
        private Exchange _exchange;
        private IList<Availability> _availabilities;
        /// <summary>
        /// Requirements that describe what must be met to unlock the shop.
        /// </summary>
        private IList<ShopQRequirement> _unlockCost;


        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual int Ordering
        {
            get { return _ordering; }
            set { _ordering = value; }
        }

        public virtual Exchange Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        public virtual IList<Availability> Availabilities
        {
            get { return _availabilities; }
            set { _availabilities = value; }
        }

        public virtual IList<ShopQRequirement> UnlockCost
        {
            get { return _unlockCost; }
            set { _unlockCost = value; }
        }

        /// <summary>
        /// Only UnlockCost starts as an empty list; Availabilities and Exchange stay null until
        /// assigned.
        /// </summary>
        public Shop()
        {
            UnlockCost = new List<ShopQRequirement>();
        }
    }
}
