/*
 * Declares a contract for copying a wish list, optionally stripping list-specific data.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.CopyServices
{
    public interface IWishListCopyService : IDependency
    {
        WishList Copy(WishList wishList, bool removeListSpecificData);
    }
}
