/*
 * Stores a named page of help text that belongs to one world; the class holds data only and has no
 * logic.
 */
namespace PrideRel.Core
{
    public class HelpPage : Entity
    {
        private World _world;
        private string _name;
        private string _text;

        public virtual World World
        {
            get { return _world; }
            set { _world = value;}
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value;}
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value;}
        }
    }
}
