/*
 * Records that a user unlocked a shop and when. Unlike StoryletCardEntry, UnlockedAt is not filled
 * in on creation.
 */
using System;

namespace PrideRel.Core
{
    public class ShopUnlock : Entity
    {
        private User _forUser;
        private Shop _forShop;
        private DateTime _unlockedAt;

        public virtual User ForUser
        {
            get { return _forUser; }
            set { _forUser = value; }
        }

        public virtual Shop ForShop
        {
            get { return _forShop; }
            set { _forShop = value; }
        }

        public virtual DateTime UnlockedAt
        {
            get { return _unlockedAt; }
            set { _unlockedAt = value; }
        }
    }
}
