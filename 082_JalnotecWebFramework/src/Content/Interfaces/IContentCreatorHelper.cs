/*
 * Dependency contract that builds a typed content item in a zone under an optional parent, with
 * the template defaulting to "Standard", and saves an item with a publish time.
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
