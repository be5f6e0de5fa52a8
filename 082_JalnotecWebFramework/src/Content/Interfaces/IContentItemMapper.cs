/*
 * Declares two-way conversion between the content item and field data entities and their model
 * classes, with one Map overload per direction and kind.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentItemMapper : IDependency
    {
        ContentItemField Map(ContentItemFieldModel contentItemFieldModel);
       
        ContentItemFieldModel Map(ContentItemField contentItemField);
        
        ContentItem Map(ContentItemModel contentItemModel);

        ContentItemModel Map(ContentItem contentItem);
    }
}
