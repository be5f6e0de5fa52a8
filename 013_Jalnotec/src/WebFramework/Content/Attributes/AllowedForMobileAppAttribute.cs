/*
 * A data-less marker for classes, with Inherited = false so that subclasses do not pick it up.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Class, Inherited = false)]
  public class AllowedForMobileAppAttribute : Attribute
  {
  }
}
