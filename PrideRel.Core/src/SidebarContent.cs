/*
 * A plain data holder with title, description, teaser and image strings and the Area the content
 * is attached to. It has no logic, and every field stays null until set.
 */
namespace PrideRel.Core
{
    /// <summary>
    /// Archetype to specify text to go in the sidebar.
    /// </summary>
    public class SidebarContent: Entity
    {
        private string _title;
        private string _description;
        /// <summary>
        /// The Area this content belongs to.
        /// </summary>
        private Area _area;
        private string _image;
        private string _teaser;

        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual Area Area
        {
            get { return _area; }
            set { _area = value; }
        }

        public virtual string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public virtual string Teaser
        {
            get { return _teaser; }
            set { _teaser = value; }
        }
    }
}
