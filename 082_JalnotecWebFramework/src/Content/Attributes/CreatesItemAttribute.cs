using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    /// <summary>
    /// Names the creator of the marked page type (048's user administration pages); written from its callers.
    /// The content initializer finds the creator through the content creator factory.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CreatesItemAttribute : Attribute
    {
        public CreatesItemAttribute(Type creatorType)
        {
            this.CreatorType = creatorType;
        }

        public Type CreatorType { get; }
    }
}
