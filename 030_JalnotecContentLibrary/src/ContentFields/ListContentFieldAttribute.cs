/*
 * Runs the text field constructor, then sets the template to List, replacing any template that
 * constructor set.
 */
using System;
using Jalnotec.Common;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
  [AttributeUsage(AttributeTargets.Property)]
  public class ListContentFieldAttribute : TextContentFieldAttribute
    {
        public ListContentFieldAttribute()
            : base()
        {
            this.Template = "List";
        }
    }
}
