/*
 * A property attribute carrying a group label, passed to the constructor and settable afterwards.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Property)]
  public class ContentFieldGroupAttribute : Attribute
  {
    public ContentFieldGroupAttribute(string label) => Label = label;

    public string Label { get; set; }
  }
}
