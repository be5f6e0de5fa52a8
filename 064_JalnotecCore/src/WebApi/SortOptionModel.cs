/*
 * Sort choice with value equality over its display name and sort type, compared ordinally and with
 * case. GetHashCode combines both strings and counts a null as 0, so equal instances hash alike.
 * Because the properties are settable, changing one after the object is placed in a hash-based
 * collection makes it unfindable there.
 */
using System;

namespace Jalnotec.Core.WebApi
{
    public class SortOptionModel : IEquatable<SortOptionModel>
    {
        public string? DisplayName { get; set; }

        public string? SortType { get; set; }

        public bool Equals(SortOptionModel other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return string.Equals(this.DisplayName, other.DisplayName) && string.Equals(this.SortType, other.SortType);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly, so through this overload an instance of a
            // derived type never equals a base instance.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((SortOptionModel)obj);
        }

        public override int GetHashCode()
        {
            return ((this.DisplayName != null ? this.DisplayName.GetHashCode() : 0) * 397)
                   ^ (this.SortType != null ? this.SortType.GetHashCode() : 0);
        }
    }
}
