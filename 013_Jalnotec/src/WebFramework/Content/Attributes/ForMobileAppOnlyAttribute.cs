/*
 * A sealed, data-less marker for classes, which subclasses do not inherit.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Class, Inherited = false)]
  public sealed class ForMobileAppOnlyAttribute : Attribute
  {
  }
}
