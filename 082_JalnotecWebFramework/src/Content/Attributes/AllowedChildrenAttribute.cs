/*
 * Class attribute that takes a list of types as constructor arguments and copies the params array
 * into a new list exposed as AllowedChildren.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AllowedChildrenAttribute : Attribute
    {
        public AllowedChildrenAttribute(params Type[] list)
        {
            this.AllowedChildren = list.ToList();
        }

        public IList<Type> AllowedChildren { get; set; }
    }
}
