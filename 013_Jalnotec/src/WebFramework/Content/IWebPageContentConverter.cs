/*
 * Declares two void operations that take a web page content name, website id, content key and
 * publish time, plus a zone or a field name.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content
{
    public interface IWebPageContentConverter : IDependency
    {
        void CreateRichContentForName(string webPageContentName, Guid websiteId, int parentContentKey, DateTimeOffset publishOn, string zone);

        void CreateContentItemField(string webPageContentName, Guid websiteId, int contentKey, DateTimeOffset publishOn, string fieldName);
    }
}
