/*
 * Abstract base for property attributes that carry field metadata: a required flag, a sort order,
 * a display name and a template.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class ContentFieldAttribute : Attribute
    {
        protected ContentFieldAttribute()
        {
            // A field with no explicit SortOrder gets 100.
            this.SortOrder = 100;
        }

        public bool IsRequired { get; set; }

        public int SortOrder { get; set; }

        public string DisplayName { get; set; }

        public string Template { get; set; }

        /// <summary>
        /// Returns the runtime type of the concrete subclass, not ContentFieldAttribute, unless a
        /// subclass overrides it.
        /// </summary>
        public virtual Type GenericType 
        {
            get
            {
                return this.GetType();
            }
        }
    }
}
