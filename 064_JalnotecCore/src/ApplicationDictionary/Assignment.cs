/*
 * Plain data holder for one assignment: property name, label, one-to-many flag, filter and
 * instructional text.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    public class Assignment
    {
        public string PropertyName { get; set; }

        public string Label { get; set; }

        public bool IsOneToMany { get; set; }

        public string Filter { get; set; }

        public string InstructionalText { get; set; }
    }
}
