/*
 * Declares publishing operations by integer key: clearing scheduled publishes and rollbacks,
 * submitting contexts for approval, and publishing at a DateTimeOffset with an optional rollback
 * time.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Models;

    public interface IPagePublishingService : IDependency
    {
        void ClearFuturePublishes(int key);

        void ClearFutureRollbacks(int key);

        void SubmitForApproval(int key, IList<ContentContextModel> contexts);

        void Publish(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, IList<ContentContextModel> contexts, bool publishSharedFields = true, bool publishNonSharedFields = true, bool editPublish = false);

        /// <summary>
        /// Unlike Publish, it returns HadErrorModel&lt;T&gt; results rather than nothing, and it is
        /// generic over the ContentContextModel subtype so the results carry the caller's context
        /// type; its flag defaults match Publish.
        /// </summary>
        IEnumerable<HadErrorModel<T>> TryPublish<T>(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, IEnumerable<T> contexts, bool publishSharedFields = true, bool publishNonSharedFields = true, bool editPublish = false) where T : ContentContextModel;

        void PublishExperimentVariant(int contentKey, DateTimeOffset publishOn, Guid experimentId, AdminUserProfile userProfile);
    }
}
