using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Sets up content for one website.
    /// </summary>
    public interface IContentInitializer : IDependency
    {
        void Run(Guid websiteId);

        /// <summary>
        /// Makes the optional pages (ICreatableOptionalContent) whose creators find their parents.
        /// </summary>
        void RunOptional(Guid websiteId);
    }
}
