/*
 * Declares operations that link content between websites named by Guid and that sync, add or copy
 * linked variants by integer variant key, passing an AdminUserProfile where a user acts.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface ILinkService : IDependency
    {
        void LinkAllWebsiteContent(Guid fromWebsiteId, Guid toWebsiteId, AdminUserProfile userProfile);

        void SyncLinkedVariants(int variantKey, AdminUserProfile userProfile);

        void AddLinkedChildContent(Guid websiteId, AdminUserProfile userProfile, int originalVariantKey, int? parentVariantKey, bool syncLinkedToChildren);

        void CopyAndUnlink(int variantKey);
    }
}
