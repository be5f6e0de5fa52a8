/*
 * A pipe that decides whether the client may cache a resource, judging only by path segments of
 * the request URI. Only the settings resource, and the websites resource other than its crossSells
 * child collection, are marked cacheable. Everything else is not, including a URI too short to
 * name a resource.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Results;

namespace Jalnotec.WebFramework.Content.Pipelines.Pipes.CacheResourceClientSide
{
    public sealed class CacheResourceClientSide :
      IPipe<CacheResourceClientSideParameter, CacheResourceClientSideResult>,
      IMultiInstanceDependency,
      IDependency,
      IExtension
    {
        public int Order => 100;

        public CacheResourceClientSideResult Execute(
          IUnitOfWork unitOfWork,
          CacheResourceClientSideParameter parameter,
          CacheResourceClientSideResult result)
        {
            string resource = CacheResourceClientSide.GetResourceFromUri(parameter.ResourceUri);
            string resourceChildCollection = CacheResourceClientSide.GetResourceChildCollectionFromUri(parameter.ResourceUri);

            result.CacheResourceClientSide = !resource.IsBlank()
                                                && (resource.EqualsIgnoreCase("settings")
                                                    || (resource.EqualsIgnoreCase("websites") && !resourceChildCollection.EqualsIgnoreCase("crossSells")));
            return result;
        }

        private static string GetResourceFromUri(Uri resourceUri)
        {
            if (resourceUri == null || resourceUri.Segments.Length < 4)
            {
                return string.Empty;
            }

            // Segments keep their trailing slash. For /api/v1/websites/123/crossSells the segments
            // are "/", "api/", "v1/", "websites/", "123/" and "crossSells", so index 3 gives
            // websites and index 5 gives crossSells.
            return resourceUri.Segments[3].TrimEnd('/');
        }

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
