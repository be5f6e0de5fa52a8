/*
 * HtmlRedirect repository contract that adds one method returning redirects as IHtmlRedirect
 * interfaces rather than HtmlRedirect entities.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IHtmlRedirectRepository : IRepository<HtmlRedirect>
    {
        IEnumerable<IHtmlRedirect> GetCachedHtmlRedirects();
    }
}
