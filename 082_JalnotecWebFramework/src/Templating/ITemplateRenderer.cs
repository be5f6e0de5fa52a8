/*
 * Declares template rendering to a string, taking data from a ContentItemModel or from a
 * string-keyed dictionary with an optional version Guid, or taking the template alone.
 */
namespace Jalnotec.WebFramework.Templating
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Content;

    public interface ITemplateRenderer : IDependency
    {
        string Render(string template, ContentItemModel contentItemModel, Guid? versionId = null);

        string Render(string template, Dictionary<string, object> objectToDrop, Guid? versionId = null);

        string Render(string template);
    }
}
