namespace System.Web.Http.Description
{
    /// <summary>
    /// Specifies the response type of a Web API controller action that is wrapped with a HttpResponseMessage object which
    /// allows to generate more informative help pages.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ResponseTypeAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="ResponseTypeAttribute" /> class.</summary>
        /// <param name="responseType">The response type.</param>
        public ResponseTypeAttribute(Type responseType) => this.ResponseType = responseType;

        /// <summary>Gets the response type value.</summary>
        /// <value>The type of the response.</value>
        public Type ResponseType { get; private set; }
    }
}
