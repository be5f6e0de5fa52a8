/*
 * Returns HTML content for an optional content manager id.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IHtmlContentProvider : IDependency
    {
        string GetHtmlContent(Guid? contentManagerId);
    }
}
