/*
 * Marker attribute with no members, allowed only on methods.
 */
namespace Jalnotec.Core.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class ChainOfResponsibilityAttribute : Attribute
    {
    }
}
