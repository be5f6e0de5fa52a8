/*
 * Memberless marker attribute; with no AttributeUsage it can be applied to any target.
 */
using System;

namespace Jalnotec.Core.WebApi
{
    public class AllowUndefinedAttribute : Attribute
    {
    }
}
