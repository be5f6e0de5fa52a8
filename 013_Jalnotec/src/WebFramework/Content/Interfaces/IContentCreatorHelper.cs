/*
 * Initializes a content item model of a chosen type for a zone, optional parent key and template,
 * then saves a model with a publish time.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentCreatorHelper : IDependency
    {
        T InitializeItem<T>(string zone, int? parentKey, string template = "Standard")
            where T : ContentItemModel;

        void SaveItem(ContentItemModel contentItemModel, DateTimeOffset publishOn);
    }
}
