/*
 * A marker attribute for classes only; it carries no data, so only its presence matters.
 */
using System;

namespace Jalnotec.Data.Entities.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NaturalKeyResolverSerializeIdAttribute : Attribute
    {
    }
}
