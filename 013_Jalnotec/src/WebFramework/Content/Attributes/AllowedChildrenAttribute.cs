/*
 * A class attribute listing accepted child types. The constructor copies its params array into a
 * list, so passing no types gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Class)]
  public class AllowedChildrenAttribute : Attribute
  {
    public AllowedChildrenAttribute(params Type[] list) => AllowedChildren = list.ToList();

    public IList<Type> AllowedChildren { get; set; }
  }
}
