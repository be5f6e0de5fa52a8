/*
 * Carries the token, its validity, the editor flag and the passed-through query string and hash to
 * the view.
 */
namespace Jalnotec.ContentAdmin.Models.DomainTransfer
{
    public class DomainTransferViewModel
    {
        public string AccessToken { get; set; }
        
        public bool IsEditorEnabled { get; set; }

        public bool IsAccessTokenValid { get; set; }

        public string QueryString { get; set; }

        public string Hash { get; set; }
    }
}
