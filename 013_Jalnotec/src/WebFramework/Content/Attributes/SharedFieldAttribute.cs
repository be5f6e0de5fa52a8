/*
 * A data-less marker attribute for fields or properties.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
  public class SharedFieldAttribute : Attribute
  {
    public SharedFieldAttribute()
    {
    }
  }
}
