namespace Jalnotec.Core.ApplicationDictionary
{
    using System;

    public interface IControlType
    {
        int SortOrder { get; }

        string ViewName { get; }

        /// <summary>
        /// Lets a control type decline property types it cannot handle.
        /// </summary>
        bool IsAllowedForType(Type type);
    }
}
