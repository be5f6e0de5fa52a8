/*
 * Contract for persisted objects: a Guid identity, creation and modification stamps with offsets
 * and user names, and string properties set and read by name.
 */
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IBusinessObject
    {
        Guid Id { get; set; }

        DateTimeOffset CreatedOn { get; set; }

        string CreatedBy { get; set; }

        DateTimeOffset ModifiedOn { get; set; }

        string ModifiedBy { get; set; }

        void SetProperty(string name, string value);

        /// <summary>
        /// defaultValue is the value the caller supplies for use when no value exists under name.
        /// </summary>
        string GetProperty(string name, string defaultValue);
    }
}
