namespace System.Net.Http
{
    using System.Collections.Generic;

    /// <summary>Represents route data extracted from the URL in a portable class library.</summary>
    public class HttpRouteData
    {
        /// <summary>Gets or sets the values dictionary.</summary>
        /// <value>The values.</value>
        public IDictionary<string, object> Values { get; set; }
    }
}
