using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Interface used to prepare a content item. For example, a page may use the model to set the SEO.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IContentItemPreparer<in T> : IDependency
        where T : ContentItemModel
    {
        /// <summary>
        /// T is contravariant, so a preparer written for a base model can also be used for derived
        /// models.
        /// </summary>
        void Prepare(T contentItem);
    }
}
