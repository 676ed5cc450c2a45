using System;

namespace PrideRel.Core
{
    /// <summary>
    /// Visual theme with hosting location and an email template loaded separately.
    /// </summary>
    public class Theme : Entity
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual string HostedUrl { get; set; }
        public virtual string BucketName { get; set; }

        /* For storing individual email templates in the database as part of OG-266. *If* retrieving every time becomes a performance issue: 
         * 1) explore more sophisticated database-side caching 
         * 2) store as part of cookie
         * 3) Re-add a separated depersonalized table / repository.
         * The aim of this design is to maximize flexibility later; limiting its immediate redundancies
         * isn't a priority but already this releasing of dependency on the database by memcached isn't to
         * be taken lightly.
         * 
         * For some reason NHibernate believe that a null source value should overwrite an existing
         * value in the database, when we explicitly added a field validation in the html source.
         * This is a hack to meet immediate requirement and shouldn't have any implications elsewhere.
         */
        private string _emailTemplate;
        /// <summary>
        /// Throws while unset, so a null template is never silently used; it must be loaded through
        /// ThemeService first.
        /// </summary>
        public virtual string EmailTemplate
        {
            get
            {
                if (_emailTemplate == null)
                {
                    throw new InvalidOperationException("Email template must be retrieved by ThemeService before this property is accessed");
                }
                return _emailTemplate;
            }
            set
            {
                _emailTemplate = value;
            }
        }

        #endregion

        public Theme()
        {
        }
    }
}
