namespace Jalnotec.Admin.Models
{
    /// <summary>
    /// A theme version's preview link: the website's preview address and its encrypted query (written
    /// from the themes controller).
    /// </summary>
    public class PreviewVersionModel
    {
        public string Uri { get; set; }

        public string SecureString { get; set; }
    }
}
