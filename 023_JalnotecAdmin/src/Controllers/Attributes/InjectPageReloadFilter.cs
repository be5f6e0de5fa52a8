/*
 * Wraps an output stream so every write passes straight through to it, then on close appends a
 * script that reloads the page when the body element has no ng-app attribute.
 */
using System.IO;
using System.Text;

namespace Jalnotec.Admin.Controllers.Attributes
{
    public class InjectPageReloadFilter : MemoryStream
    {
        private readonly Stream outputStream;

        public InjectPageReloadFilter(Stream stream) => this.outputStream = stream;

        /// <summary>
        /// Bytes go directly to the wrapped stream, so the inherited memory buffer stays empty.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) => this.outputStream.Write(buffer, offset, count);

        public override void Close()
        {
            var bytes = Encoding.UTF8.GetBytes(
                    "<script type='text/javascript'>\r\n" +
                    "    if (typeof (document.getElementsByTagName('body')[0].getAttribute('ng-app')) === 'undefined' || document.getElementsByTagName('body')[0].getAttribute('ng-app') === null) {\r\n" +
                    "        window.location = window.location;\r\n" +
                    "    }\r\n" +
                    "</script>");
            // Written before base.Close so the script lands after all earlier page output.
            this.outputStream.Write(bytes, 0, bytes.Length);
            base.Close();
        }
    }
}
