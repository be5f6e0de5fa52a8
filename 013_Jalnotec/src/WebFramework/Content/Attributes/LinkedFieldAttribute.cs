/*
 * A data-less marker for properties, applied to several ContentItemModel properties.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Property)]
  public class LinkedFieldAttribute : Attribute
  {
    public LinkedFieldAttribute()
    {
    }
  }
}
