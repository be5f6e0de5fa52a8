/*
 * A control type: a view name, a sort position, and the property types it accepts.
 */
using System;

namespace Jalnotec.Core.ApplicationDictionary
{
    public interface IControlType
    {
        int SortOrder { get; }

        string ViewName { get; }

        bool IsAllowedForType(Type type);
    }
}
