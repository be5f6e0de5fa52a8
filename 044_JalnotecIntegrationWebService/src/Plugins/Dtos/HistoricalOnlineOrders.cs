/*
 * Maps an XML orders document for XmlSerializer. An orders root holds repeated order elements, and
 * each order has one user child, repeated product children and order-level attributes. Every
 * value, including quantities, prices, totals and the order date, is kept as raw attribute text,
 * so this mapping does no numeric or date parsing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    [Obsolete]
    public class HistoricalOnlineOrders
    {
        /// <summary>
        /// The outer obsolete class only groups these nested types, and XmlRoot on each one applies
        /// only when that type is serialized as a document root.
        /// </summary>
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
            /// The list starts empty, so orders can be added to a new Orders object without
            /// creating the list first.
            /// </summary>
            [XmlElement(ElementName = "order")]
            public List<Order> Order { get; set; } = new List<Order>();
        }
    }
}
