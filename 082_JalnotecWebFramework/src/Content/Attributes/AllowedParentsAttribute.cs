/*
 * Class attribute that takes a list of types as constructor arguments and copies the params array
 * into a new list exposed as AllowedParents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AllowedParentsAttribute : Attribute
    {
        public AllowedParentsAttribute(params Type[] list)
        {
            this.AllowedParents = list.ToList();
        }

        public IList<Type> AllowedParents { get; set; }
    }
}
