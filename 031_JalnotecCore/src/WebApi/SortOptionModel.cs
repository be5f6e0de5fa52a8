/*
 * A display name and sort type pair compared by value: two instances are equal when both strings
 * match ordinally and case-sensitively.
 */
using System;

namespace Jalnotec.Core.WebApi
{
    public class SortOptionModel : IEquatable<SortOptionModel>
    {
        public string DisplayName { get; set; }

        public string SortType { get; set; }

        public bool Equals(SortOptionModel other)
        {
            if (other == null)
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
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Comparing exact types keeps equality symmetric between this class and any subclass.
            return obj.GetType() == this.GetType() && this.Equals((SortOptionModel)obj);
        }

        public override int GetHashCode()
        {
            // Null fields hash as 0. Because the properties are settable, changing one after the
            // object is stored as a hash key means it can no longer be found there.
            return ((this.DisplayName != null ? this.DisplayName.GetHashCode() : 0) * 397) ^ (this.SortType != null ? this.SortType.GetHashCode() : 0);
        }
    }
}
