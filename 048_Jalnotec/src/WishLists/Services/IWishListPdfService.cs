/*
 * Single-method IDependency contract for sending a wish list PDF, declared without the
 * DependencyInterceptable attribute.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services
{
    public interface IWishListPdfService : IDependency
    {
        SendWishListPdfResult SendWishListPdf(SendWishListPdfParameter parameter);
    }
}
