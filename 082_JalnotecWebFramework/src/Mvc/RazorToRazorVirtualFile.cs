/*
 * Exposes the text stored in the current request's RazorToRazor item as a UTF-8 stream, so that
 * item must be set before Open runs.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.Hosting;

    public class RazorToRazorVirtualFile : VirtualFile
    {
        public RazorToRazorVirtualFile(string virtualPath) : base(virtualPath)
        {
        }

        public override Stream Open()
        {
            var content = HttpContext.Current.Items["RazorToRazor"].ToString();
            return new MemoryStream(Encoding.UTF8.GetBytes(content));
        }
    }
}
