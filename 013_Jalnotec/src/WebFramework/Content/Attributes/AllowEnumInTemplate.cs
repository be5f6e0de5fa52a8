/*
 * A marker attribute for enum types that carries no data.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Enum)]
  public class AllowEnumInTemplate : Attribute
  {
  }
}
