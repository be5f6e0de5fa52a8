/*
 * Empty marker attribute for classes; it has no members, so only its presence on a class can
 * matter.
 */
using System;

namespace Jalnotec.ContentLibrary.Pages
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SkipContentPageUrlValidationAttribute : Attribute
    {
    }
}
