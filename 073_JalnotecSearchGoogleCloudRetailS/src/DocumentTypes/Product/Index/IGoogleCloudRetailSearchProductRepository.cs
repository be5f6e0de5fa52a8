/*
 * Contract for reading GoogleCloudRetailSearchProduct sequences selected by a version Guid:
 * incremental, all, or deactivated. These are the product type that CreateManyProductRequest
 * carries.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index
{
    public interface IGoogleCloudRetailSearchProductRepository : IDependency
    {
        IEnumerable<GoogleCloudRetailSearchProduct> GetIncrementalGoogleRetailSearchProducts(Guid version);
        /// <summary>
        /// Adds an incremental flag and a language on top of the version.
        /// </summary>
        IEnumerable<GoogleCloudRetailSearchProduct> GetAllGoogleRetailSearchProducts(Guid version, bool isIncremental, string language);
        IEnumerable<GoogleCloudRetailSearchProduct> GetDeactivatedGoogleRetailSearchProducts(Guid version);
    }
}
