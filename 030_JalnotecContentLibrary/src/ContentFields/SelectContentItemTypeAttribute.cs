/*
 * Fills a drop-down with the content item types the provider returns for a base type, sorted by
 * name.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.WebFramework.Content.Providers;

    [AttributeUsage(AttributeTargets.Property)]
    public class SelectContentItemTypeAttribute : DropDownContentFieldAttribute
    {
        public SelectContentItemTypeAttribute(Type baseType)
        {
            // The key is the type's ToString text and the label is its short Name. The list is
            // fixed when the attribute is constructed.
            this.Options = DependencyLocator.Current.GetInstance<IContentItemTypeProvider>().GetTypes(baseType).OrderBy(o => o.Name).Select(o => new KeyValuePair<string, string>(o.ToString(), o.Name)).ToArray();
        }

        public override Type GenericType => typeof(DropDownContentFieldAttribute);
    }
}
