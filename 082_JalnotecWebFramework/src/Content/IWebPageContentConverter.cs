/*
 * Dependency contract with two creation calls keyed by a content name and a website id: one under
 * a parent content key in a zone, one for a named field of a content key, each given a publish
 * time.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;

namespace Jalnotec.WebFramework.Content
{
    public interface IWebPageContentConverter : IDependency
    {
        void CreateRichContentForName(string webPageContentName, Guid websiteId, int parentContentKey, DateTimeOffset publishOn, string zone);

        void CreateContentItemField(string webPageContentName, Guid websiteId, int contentKey, DateTimeOffset publishOn, string fieldName);
    }
}
