/*
 * Declares a check, run within a unit of work, that reports whether a page model has a duplicate
 * URL.
 */
namespace Jalnotec.Spire.Services
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Spire.Models;

    public interface IDuplicateUrlService : IDependency
    {
        bool HasDuplicateUrl(IUnitOfWork unitOfWork, PageModel pageModel);
    }
}
