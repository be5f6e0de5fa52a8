/*
 * Declares copying all content from one website to another, each named by Guid.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ISiteCopyService : IDependency
    {
        void CopyAllWebsiteContent(Guid fromWebsiteId, Guid toWebsiteId);
    }
}
