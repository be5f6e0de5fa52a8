/*
 * A class attribute holding an order number. GetOrder returns that number for a type, or 500 when
 * the type carries no such attribute.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Class)]
  public class OrderPageCreationAttribute : Attribute
  {
    public OrderPageCreationAttribute(int order) => Order = order;

    public int Order { get; set; }

    public static int GetOrder(Type type) => (Attribute.GetCustomAttribute(type, typeof(OrderPageCreationAttribute)) as OrderPageCreationAttribute)?.Order ?? 500;
  }
}
