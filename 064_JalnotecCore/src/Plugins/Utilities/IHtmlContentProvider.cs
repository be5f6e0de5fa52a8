/*
 * Declares HTML content lookup, either by a nullable content manager id or by a ContentManager
 * entity.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IHtmlContentProvider : IDependency
    {
        string GetHtmlContent(Guid? contentManagerId);

        string GetHtmlContent(ContentManager contentManager);
    }
}
