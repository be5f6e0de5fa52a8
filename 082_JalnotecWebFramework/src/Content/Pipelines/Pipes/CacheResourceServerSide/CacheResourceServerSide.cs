/*
 * A pipe that decides whether a resource response may be cached on the server, reading the same
 * URI segment positions as the client-side pipe. A resource is cached unless it is blank, is in
 * the excluded list, or is the promotions child collection of carts. Unlike the client rule this
 * is a deny list, so any resource not named here is cacheable by default.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Results;

namespace Jalnotec.WebFramework.Content.Pipelines.Pipes.CacheResourceServerSide
{
    public sealed class CacheResourceServerSide :
      IPipe<CacheResourceServerSideParameter, CacheResourceServerSideResult>,
      IMultiInstanceDependency,
      IDependency,
      IExtension
    {
        /// <summary>
        /// Segment 3 is compared against these names without case. Adding a name stops server
        /// caching for that whole resource, child collections included.
        /// </summary>
        private readonly string[] nonCachedResources = new[]
                                                        {
                                                            "budgetCalendars",
                                                            "budgets",
                                                            "dashboardPanels",
                                                            "messages",
                                                            "orders",
                                                            "orderApprovals",
                                                            "quotes",
                                                            "requisitions",
                                                            "autocomplete",
                                                            "tokenExConfig",
                                                            "sessions",
                                                            "admin",
                                                            "content",
                                                            "contentAdmin",
                                                            "mobileContent",
                                                        };

        public int Order => 100;

        public CacheResourceServerSideResult Execute(
          IUnitOfWork unitOfWork,
          CacheResourceServerSideParameter parameter,
          CacheResourceServerSideResult result)
        {
            string resource = CacheResourceServerSide.GetResourceFromUri(parameter.ResourceUri);
            string resourceChildCollection = CacheResourceServerSide.GetResourceChildCollectionFromUri(parameter.ResourceUri);

            // Example: /api/v1/carts/current/promotions gives resource carts and child promotions,
            // so the result is false. /api/v1/carts/current gives an empty child and stays true.
            // The blank check comes first, so a short URI is never cached.
            result.CacheResourceServerSide = !resource.IsBlank()
                                                && !this.nonCachedResources.Contains(resource, StringComparer.InvariantCultureIgnoreCase)
                                                && (!resource.EqualsIgnoreCase("carts") || !resourceChildCollection.EqualsIgnoreCase("promotions"));
            return result;
        }

        private static string GetResourceFromUri(Uri resourceUri)
        {
            if (resourceUri == null || resourceUri.Segments.Length < 4)
            {
                return string.Empty;
            }

            return resourceUri.Segments[3].TrimEnd('/');
        }

        /// <summary>
        /// Returns empty when there are fewer than six segments, so a plain carts URI never matches
        /// promotions.
        /// </summary>
        private static string GetResourceChildCollectionFromUri(Uri resourceUri)
        {
            if (resourceUri == null || resourceUri.Segments.Length < 6)
            {
                return string.Empty;
            }

            return resourceUri.Segments[5].TrimEnd('/');
        }
    }
}
