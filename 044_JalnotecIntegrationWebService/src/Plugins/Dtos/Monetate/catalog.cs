namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Monetate {
    using System.Xml.Serialization;

    /// <summary>
    /// The product catalog feed (written from the Monetate feed postprocessor, in the form of availabilityType beside it):
    /// a catalog of products, each with its categories and SKUs.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("catalog", Namespace="", IsNullable=false)]
    public partial class catalog {

        [System.Xml.Serialization.XmlElementAttribute("product")]
        public product[] product { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class product {

        public string product_id { get; set; }

        public string product_name { get; set; }

        public string url { get; set; }

        public string product_image_url { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public category[] categories { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("sku", IsNullable=false)]
        public string[] skus { get; set; }

        public string product_description { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class category {

        public string category_id { get; set; }

        public string category_name { get; set; }
    }
}
