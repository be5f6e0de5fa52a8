/*
 * Declares page variant operations on a node: creating a variant from a page model, deleting one
 * by node and page IDs, and publishing shared fields.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    public interface IVariantService : ISingletonLifetime, IDependency
    {
        void CreateVariant(IUnitOfWork unitOfWork, Node node, PageModel pageModel);

        void DeleteVariant(IUnitOfWork unitOfWork, Guid nodeId, Guid pageId);

        void PublishSharedFields(IUnitOfWork unitOfWork, Guid nodeId, Guid pageId);
    }
}
