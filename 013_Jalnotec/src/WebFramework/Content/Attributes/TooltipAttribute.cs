/*
 * An attribute for fields that holds tooltip text and an optional horizontal alignment. The
 * one-argument constructor leaves Alignment at Default, whose value is 0.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
  public class TooltipAttribute : Attribute
  {
    public string Description { get; }

    public HorizontalAlignment Alignment { get; }

    public TooltipAttribute(string description) => Description = description;

    public TooltipAttribute(string description, HorizontalAlignment alignment)
    {
      Description = description;
      Alignment = alignment;
    }

    public enum HorizontalAlignment
    {
      Default = 0,
      Left = 1,
      Center = 2,
      Right = 3,
    }
  }
}
