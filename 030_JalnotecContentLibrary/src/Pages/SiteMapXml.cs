/*
 * Page type marked Obsolete, so the compiler warns at every use. It carries only data, all
 * virtual: a URL prefix, a read-only collection of category menu links and a default page size.
 */
using System;
using System.Web;
using Jalnotec.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Providers.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.ContentLibrary.Pages
{
    [Obsolete]
    public class SiteMapXml : AbstractPage
    {
        public virtual string UrlPrefix { get; set; }

        public virtual System.Collections.ObjectModel.ReadOnlyCollection<NavLinkDto> CategoryMenuLinks { get; set; }

        public virtual int DefaultPageSize { get; set; }
    }
}
