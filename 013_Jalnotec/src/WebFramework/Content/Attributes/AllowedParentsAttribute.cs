/*
 * A class attribute listing accepted parent types. The constructor copies its params array into a
 * list, so passing no types gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Class)]
  public class AllowedParentsAttribute : Attribute
  {
    public AllowedParentsAttribute(params Type[] list) => AllowedParents = list.ToList();

    public IList<Type> AllowedParents { get; set; }
  }
}
