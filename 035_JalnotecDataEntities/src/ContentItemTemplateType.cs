/*
 * Lists the kinds of content item template. ContentItemTemplate.TemplateType stores the member
 * name as a string and defaults to Page.
 */
namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Interfaces;

    public enum ContentItemTemplateType
    {
        Page,

        Widget,

        Layout,

        LayoutSection,

        NavigationMenu,

        SeoPage
    }
}
