/*
 * Declares page state operations: two whole-state calls whose optional websiteId defaults to null,
 * and updates keyed by either a content key or a variant key.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPageStateService : IDependency
    {
        void RedoPageState(Guid? websiteId = null);

        void EnsurePageStateExists(Guid? websiteId = null);

        void Update(int contentKey);

        void UpdateVariant(int variantKey);

        void UpdateAll(int variantKey);
    }
}
