/*
 * Property attribute that sets the editing template to CategorySelector and carries key/value
 * option pairs plus a carousel-type string for that template.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CategorySelectorFieldAttribute : ContentFieldAttribute
    {
        public KeyValuePair<string, string>[] Options { get; set; }

        public string CarouselTypeWithSingleSelector { get; set; }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot apply or construct
        /// this attribute.
        /// </summary>
        internal CategorySelectorFieldAttribute() : base()
        {
            this.Template = "CategorySelector";
        }
    }
}
