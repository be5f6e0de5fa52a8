/*
 * Declares an extension point that returns a list of page links when given a unit of work and a
 * site context.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Spire.Models;

namespace Jalnotec.Spire.Services
{
    public interface IPageLinkService : IDependency, IExtension
    {
        IList<PageLinkModel> GetLinks(IUnitOfWork unitOfWork, ISiteContext siteContext);
    }
}
