/*
 * Request body that lists the product numbers to publish and starts as an empty list.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PublishProductsRequest
    {
        public List<string> ProductNumbers { get; set; }= new List<string>();
    }
}
