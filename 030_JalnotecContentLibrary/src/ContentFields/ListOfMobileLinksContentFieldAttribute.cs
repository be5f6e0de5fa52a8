/*
 * Content field attribute with no settings of its own beyond choosing the ListOfMobileLinks
 * template.
 */
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    public class ListOfMobileLinksContentFieldAttribute : ContentFieldAttribute
    {
        public ListOfMobileLinksContentFieldAttribute()
        {
            this.Template = "ListOfMobileLinks";
        }
    }
}
