/*
 * Class attribute that holds an integer order, with a static helper that reads that order from any
 * type.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class OrderPageCreationAttribute : Attribute
    {
        public OrderPageCreationAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; set; }

        public static int GetOrder(Type type)
        {
            var attribute = (OrderPageCreationAttribute)Attribute.GetCustomAttribute(type, typeof(OrderPageCreationAttribute));
            // A type without the attribute gets 500; a type marked [OrderPageCreation(10)] gets
            // 10.
            return attribute?.Order ?? 500;
        }
    }
}
