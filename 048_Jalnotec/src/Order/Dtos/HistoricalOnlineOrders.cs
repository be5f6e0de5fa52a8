/*
 * Maps an XML orders document onto nested classes for XmlSerializer. Orders is the <orders> root
 * and holds repeated <order> elements. Each Order holds one <user> child and repeated <product>
 * children. Every order and product value is read from an attribute and kept as a string,
 * including quantities, prices, totals and the order date, so any numeric or date parsing is left
 * to the code that uses these objects. The outer class only groups these types and has no members
 * of its own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnotec.Order.Dtos
{
    public class HistoricalOnlineOrders
    {

        [XmlRoot(ElementName = "user")]
        public class User
        {
            [XmlAttribute(AttributeName = "email")]
            public string Email { get; set; }
        }

        [XmlRoot(ElementName = "product")]
        public class Product
        {
            [XmlAttribute(AttributeName = "refCode")]
            public string RefCode { get; set; }
            [XmlAttribute(AttributeName = "qty")]
            public string Qty { get; set; }
            [XmlAttribute(AttributeName = "price")]
            public string Price { get; set; }
        }

        [XmlRoot(ElementName = "order")]
        public class Order
        {
            [XmlElement(ElementName = "user")]
            public User User { get; set; }
            /// <summary>
            /// Each &lt;product&gt; child of &lt;order&gt; becomes one entry, with no wrapper
            /// element around them.
            /// </summary>
            [XmlElement(ElementName = "product")]
            public List<Product> Product { get; set; }
            [XmlAttribute(AttributeName = "refCode")]
            public string RefCode { get; set; }
            [XmlAttribute(AttributeName = "currency")]
            public string Currency { get; set; }
            [XmlAttribute(AttributeName = "subTotal")]
            public string SubTotal { get; set; }
            [XmlAttribute(AttributeName = "shipping")]
            public string Shipping { get; set; }
            [XmlAttribute(AttributeName = "total")]
            public string Total { get; set; }
            [XmlAttribute(AttributeName = "orderDate")]
            public string OrderDate { get; set; }
        }

        [XmlRoot(ElementName = "orders")]
        public class Orders
        {
            /// <summary>
            /// Because XmlElement is applied to a list, &lt;order&gt; elements sit directly under
            /// &lt;orders&gt; with no wrapper. The initializer gives an empty list rather than
            /// null.
            /// </summary>
            [XmlElement(ElementName = "order")]
            public List<Order> Order { get; set; } = new List<Order>();
        }
    }
}
