/*
 * Finds content item model classes across the assemblies the assembly provider offers, and creates
 * instances of them by simple class name. The type scan is the factory passed to the cache manager
 * under a fixed key, and it leaves out the unsupported page and widget types; each lookup then
 * filters that list. Creation resolves the found type through the dependency locator, so its
 * constructor dependencies come from there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.WebFramework.Content.Providers
{
    public partial class ContentItemTypeProvider : IContentItemTypeProvider, IDependency
    {
        private readonly IAssemblyProvider _assemblyProvider;

        protected readonly ICacheManager CacheManager;

        public ContentItemTypeProvider(ICacheManager cacheManager, IAssemblyProvider assemblyProvider)
        {
            _assemblyProvider = assemblyProvider;
            CacheManager = cacheManager;
        }

        /// <summary>
        /// A null base type means every content item model. Abstract types and the class named
        /// NullAbstractPage are left out, so the list holds only types that can be instantiated.
        /// </summary>
        public IList<Type> GetTypes(Type basedOnType = null)
        {
            if (basedOnType == null)
            {
                basedOnType = typeof(ContentItemModel);
            }

            return GetPotentialTypes()
				.Where(
						o => !o.IsAbstract
							 		&& basedOnType.IsAssignableFrom(o)
							 		&& o.Name != "NullAbstractPage")
				.ToList();
        }

        /// <summary>
        /// Unlike creation, this match does not skip abstract types. When several classes share a
        /// name, the first one in scan order is returned.
        /// </summary>
        public Type GetTypeForClassName(string className)
        {
            return GetPotentialTypes().FirstOrDefault(o => o.Name.EqualsIgnoreCase(className))
                ?? throw new ArgumentException($"There was no Type found for the className: {className}", nameof(className));
        }

        public ContentItemModel CreateForClassName(string className)
        {
            return CreateForClassName<ContentItemModel>(className);
        }

        public ContentItemModel CreateForClassName(string className, bool? isPage)
        {
            return CreateForClassName<ContentItemModel>(className, isPage);
        }

        public T CreateForClassName<T>(string className)
            where T : ContentItemModel
        {
            return CreateForClassName<T>(className, null);
        }

        /// <summary>
        /// The content item class of that simple name (ignoring case), built by the container; isPage
        /// true takes only pages, false only widgets and other items, null either. No match throws
        /// ArgumentException.
        /// </summary>
        public T CreateForClassName<T>(string className, bool? isPage)
            where T : ContentItemModel
        {
            var type = GetPotentialTypes().FirstOrDefault(o => !o.IsAbstract && o.Name.EqualsIgnoreCase(className) && (isPage == null || typeof(AbstractPage).IsAssignableFrom(o) == isPage))
                ?? throw new ArgumentException($"There was no Type found for the className: {className}", nameof(className));
            // The cast to T throws InvalidCastException when the found type is not a T.
            return (T)DependencyLocator.Current.GetInstance(type);
        }

        protected IList<Type> GetPotentialTypes()
        {
            return CacheManager.Get(
				"ContentItemTypeProvider_PotentialTypes",
                () =>
                {
                    var contentItemModelType = typeof(ContentItemModel);

                    return _assemblyProvider.PotentialDependencyAssemblies.SelectMany(o => o.GetTypesWithLoaderExceptions())
						.Where(o => contentItemModelType.IsAssignableFrom(o)
							 		&& o != typeof(UnsupportedPage)
							 		&& o != typeof(UnsupportedWidget)
							 	).ToList();
                });
        }
    }
}
