namespace Jalnotec.PunchOut
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// A string writer that reports UTF-8, so an XmlWriter over it declares the encoding in which
    /// the cXML is sent rather than utf-16.
    /// </summary>
    internal sealed class Utf8StringWriter : StringWriter
    {
        public Utf8StringWriter(StringBuilder builder) : base(builder)
        {
        }

        public override Encoding Encoding => Encoding.UTF8;
    }
}
