/*
 * Dictionary key for theme hierarchies: two keys are equal when their names match ignoring case
 * and their source ids match, both being null included. The hash uses the same case-insensitive
 * comparer, so 'Base' and 'base' hash alike.
 */
using System;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeInfoKey : IEquatable<ThemeInfoKey>
    {
        public ThemeInfoKey(string name, Guid? themeSourceId)
        {
            Name = name;
            ThemeSourceId = themeSourceId;
        }

        public string Name { get; }

        public Guid? ThemeSourceId { get; }

        public override int GetHashCode() => ((17 * 23) + StringComparer.OrdinalIgnoreCase.GetHashCode(Name)) * 23 + ThemeSourceId.GetHashCode();

        public override bool Equals(object obj) => this.Equals(obj as ThemeInfoKey);

        public bool Equals(ThemeInfoKey other)
        {
            if (other != null && other.Name.Equals(Name, StringComparison.OrdinalIgnoreCase))
            {
                return other.ThemeSourceId == ThemeSourceId;
            }

            return false;
        }
    }
}
