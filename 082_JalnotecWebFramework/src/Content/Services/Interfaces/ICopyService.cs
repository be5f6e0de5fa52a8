/*
 * Declares copying of content items and their fields at two depths, basic and all, for both data
 * entities and models. Each copy method takes and returns the same type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface ICopyService : IDependency
    {
        ContentItemFieldModel CopyBasic(ContentItemFieldModel contentItemFieldModel);

        ContentItemFieldModel CopyAll(ContentItemFieldModel contentItemFieldModel);

        ContentItemField CopyBasic(ContentItemField contentItemField);

        ContentItemField CopyAll(ContentItemField contentItemField);

        ContentItemModel CopyBasic(ContentItemModel contentItemModel);

        ContentItemModel CopyAll(ContentItemModel contentItemModel);

        ContentItem CopyAll(ContentItem contentItem);

        ContentItem CopyBasic(ContentItem contentItem);
    }
}
