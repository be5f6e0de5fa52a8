/*
 * Class-only attribute that stores one integer Order, fixed at construction and read-only
 * afterwards.
 */
using System;

namespace Jalnotec.Core.Interfaces.BootStrapper
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BootStrapperOrder : Attribute
    {
        public BootStrapperOrder(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }
}
