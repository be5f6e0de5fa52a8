/*
 * Content field attribute with no settings of its own beyond choosing the ListOfPages template.
 */
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    public class ListOfPagesContentFieldAttribute : ContentFieldAttribute
    {
        public ListOfPagesContentFieldAttribute()
        {
            this.Template = "ListOfPages";
        }
    }
}
