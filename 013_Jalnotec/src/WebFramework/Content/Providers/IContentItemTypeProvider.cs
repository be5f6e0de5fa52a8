/*
 * Maps class-name strings to content item model instances or to a System.Type, and lists types
 * through GetTypes, whose base-type argument defaults to null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Providers
{
    public interface IContentItemTypeProvider : IDependency
    {
        ContentItemModel CreateForClassName(string className);
        /// <summary>
        /// isPage is a nullable bool, so callers can pass true, false or null.
        /// </summary>
        ContentItemModel CreateForClassName(string className, bool? isPage);
        /// <summary>
        /// The generic overloads return the model typed as T, constrained to ContentItemModel.
        /// </summary>
        T CreateForClassName<T>(string className) where T : ContentItemModel;
        T CreateForClassName<T>(string className, bool? isPage) where T : ContentItemModel;
        IList<System.Type> GetTypes(System.Type basedOnType = null);
        System.Type GetTypeForClassName(string pageType);
    }
}
