/*
 * Content field attribute with no settings of its own beyond choosing the ListOfBrands template.
 */
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    public class ListOfBrandsContentFieldAttribute : ContentFieldAttribute
    {
        public ListOfBrandsContentFieldAttribute()
        {
            this.Template = "ListOfBrands";
        }
    }
}
