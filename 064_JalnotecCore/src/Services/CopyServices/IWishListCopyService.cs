/*
 * Declares wish list copying, with a flag choosing whether list-specific data is removed from the
 * copy.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Services.CopyServices
{
    public interface IWishListCopyService : IDependency
    {
        WishList Copy(WishList wishList, bool removeListSpecificData);
    }
}
