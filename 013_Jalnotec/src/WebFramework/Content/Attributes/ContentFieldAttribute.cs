/*
 * The abstract base for property attributes that describe an editable content field: its display
 * name, template, required flag, tooltip, page class and several visibility flags. SortOrder
 * defaults to 100, and GenericType defaults to the concrete attribute's runtime type.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Property)]
  public abstract class ContentFieldAttribute : Attribute
  {
    protected ContentFieldAttribute() => SortOrder = 100;

    public string DisplayName { get; set; }

    public string Template { get; set; }

    public int SortOrder { get; set; }

    public bool IsRequired { get; set; }

    public string Tooltip { get; set; }

    public virtual Type GenericType => GetType();

    public virtual string PageClass { get; set; }

    public bool HideForMobile { get; set; }

    public bool CheckForJson { get; set; }

    public bool HideForCreatableContent { get; set; }
  }
}
