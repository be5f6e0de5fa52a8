/*
 * Fills a drop-down with the active values of a named system list.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [AttributeUsage(AttributeTargets.Property)]
    public class SelectSystemListValueAttribute : DropDownContentFieldAttribute
    {
        public SelectSystemListValueAttribute(string systemListName)
        {
            // The repository is queried when the attribute instance is constructed. Values added
            // later appear only in new instances.
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            // Each value's Name is used as both key and label.
            this.Options = unitOfWork.GetTypedRepository<ISystemListRepository>().GetActiveSystemListValues(systemListName).Select(o => new System.Collections.Generic.KeyValuePair<string, string>(o.Name, o.Name)).ToArray();
        }

        public override Type GenericType => typeof(DropDownContentFieldAttribute);
    }
}
