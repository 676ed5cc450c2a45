/*
 * Result row carrying a character's id, name and level. LevelDesc turns the level into a named
 * tier.
 */
namespace PrideRel.Core.ResultModel
{
    public class CharacterWithLevel
    {
        private int _id;
        private string _characterName;
        private int _level;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string CharacterName
        {
            get { return _characterName; }
            set { _characterName = value; }
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public string LevelDesc
        {
            get
            {
                // Tiers are two levels wide up to 20, then five wide. For example, 0 gives
                // Unknown, 1 gives Noticed, 7 gives Liked, 22 gives Adored, and 30 or more gives
                // Worshipped. Negative levels also fall under Noticed.
                if (Level == 0) return "Unknown";
                else if (Level < 2) return "Noticed";
                else if (Level < 4) return "Known";
                else if (Level < 6) return "Recognised";
                else if (Level < 8) return "Liked";
                else if (Level < 10) return "Respected";
                else if (Level < 12) return "Well-regarded";
                else if (Level < 14) return "Distinguished";
                else if (Level < 16) return "Celebrated";
                else if (Level < 18) return "Esteemed";
                else if (Level < 20) return "Honoured";
                else if (Level < 25) return "Adored";
                else if (Level < 30) return "Idolized";
                else return "Worshipped";
            }
        }
    }
}
