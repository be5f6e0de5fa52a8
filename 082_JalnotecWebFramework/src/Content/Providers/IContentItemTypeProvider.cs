/*
 * Dependency contract that creates content item models from a class name, either untyped or as a
 * given model type, with an optional isPage choice. It can also list the known types and resolve a
 * type from a class name.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Providers
{
    public interface IContentItemTypeProvider : IDependency
    {
        ContentItemModel CreateForClassName(string className);

        /// <summary>
        /// isPage is nullable, so null can be passed as a third choice besides true and false.
        /// </summary>
        ContentItemModel CreateForClassName(string className, bool? isPage);

        T CreateForClassName<T>(string className)
            where T : ContentItemModel;

        T CreateForClassName<T>(string className, bool? isPage)
            where T : ContentItemModel;

        /// <summary>
        /// basedOnType is optional and defaults to null.
        /// </summary>
        IList<Type> GetTypes(Type basedOnType = null);

        Type GetTypeForClassName(string pageType);
    }
}
