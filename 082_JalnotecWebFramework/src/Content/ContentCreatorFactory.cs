/*
 * Finds the content creator for a creatable page type by asking the hierarchical type locator for
 * an IContentCreator<> instance that matches T. If no usable instance is found, it raises
 * ArgumentException.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class ContentCreatorFactory : IContentCreatorFactory, IDependency
    {
        protected readonly IHierarchicalGenericTypeLocator TypeLocator;

        public ContentCreatorFactory(IHierarchicalGenericTypeLocator typeLocator)
        {
            this.TypeLocator = typeLocator;
        }

        public IContentCreator GetCreator<T>()
            where T : AbstractPage, ICreatableContent
        {
            // Because the result is cast with as, an instance that does not implement the
            // non-generic IContentCreator becomes null and is reported as not found.
            var contentCreator = this.TypeLocator.LocateInstanceFor(typeof(T), typeof(IContentCreator<>)) as IContentCreator;
            if (contentCreator == null)
            {
                throw new ArgumentException($"There was no IContentCreator found for the type '{typeof(T)}'.");
            }


            return contentCreator;
        }
    }
}
