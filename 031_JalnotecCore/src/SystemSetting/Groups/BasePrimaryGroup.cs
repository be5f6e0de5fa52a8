/*
 * Base for top-level settings groups. Name defaults to the runtime class name, and Label to that
 * name passed through SplitCamelCase.
 */
using Jalnotec.Common;

namespace Jalnotec.Core.SystemSetting.Groups
{
    using Jalnotec.Core.Interfaces.Dependency;

    public abstract class BasePrimaryGroup : IPrimaryGroup, IDependency
    {
        public virtual string Name => this.GetType().Name;

        public virtual string Label => this.Name.SplitCamelCase();

        public virtual string ShortDescription { get; set; }

        public virtual string Description { get; set; }
    }
}
