/*
 * Declares the calls the integration makes against the external PIM service. The Do methods and
 * UpdateExternalProperties send one request and return the response body as a string for the
 * caller to parse. Each Get method returns a sequence of batches, where each inner sequence holds
 * typed models such as category trees or attributes. Results can feed one another: taxonomy ids
 * come from a tree's CategoryTaxonomy, and website ids from a taxonomy's websites.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.JalteNo.Models;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.JalteNo.Interfaces
{
    public interface IJalteNoApiService : IDependency
    {
        string DoPostRequest(IntegrationConnection integrationConnection, string uri, object content);

        string DoEstablishProductsRequest(IntegrationConnection integrationConnection, string uri, object content);

        /// <summary>
        /// top and skip select a window of the results, and environment picks the target.
        /// </summary>
        string DoGetEntitiesForPublishingRequest(IntegrationConnection integrationConnection, string uri, string environment, int top, int skip);

        /// <summary>
        /// Adds a status filter and an earliest published date, both passed as strings.
        /// </summary>
        string DoGetEntitiesForPublishingRequest(IntegrationConnection integrationConnection, string uri, string environment, string status, string earliestPublishedDate, int top, int skip);
        
        string UpdateExternalProperties(IntegrationConnection integrationConnection, UpdateExternalPropertiesRequest request);

        void SetJobLogger(IJobLogger jobLogger);

        string DoGetApprovedPropertiesForPublishing(IntegrationConnection integrationConnection, string environment, int top, int skip, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimCategoryTree>> GetPimCategories(IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimCategoryTaxonomy>> GetPimCategoryTaxonomies(IEnumerable<Guid> taxonomyIds, IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        /// <summary>
        /// Receives the whole taxonomy, whose Websites list and WebsitesNextLink describe its
        /// websites.
        /// </summary>
        IEnumerable<IEnumerable<PimCategoryWebsite>> GetPimTaxonomyWebsites(PimCategoryTaxonomy taxonomy, IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimWebsite>> GetPimWebsites(IEnumerable<Guid> websiteIds, IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimCategoryProperty>> GetPimCategoryProperties(IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimTranslationProperty>> GetPimCategoryTranslationProperties(IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        IEnumerable<IEnumerable<PimAttribute>> GetPimAttributes(IntegrationConnection integrationConnection, CancellationToken cancellationToken);

        /// <summary>
        /// Receives the whole attribute, whose PropertyValues list and PropertyValuesNextLink
        /// describe its values.
        /// </summary>
        IEnumerable<IEnumerable<PimAttributeValue>> GetPimAttributeValues(PimAttribute attribute, IntegrationConnection integrationConnection, CancellationToken cancellationToken);
    }
}
