/*
 * Serves stored user files for the UserFiles/{*path} route. A path inside a _system folder gets
 * 401, and a missing file or an ArgumentException gets 404. Any other file is streamed with a MIME
 * type chosen from its file type, under the configured output cache profile.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    using Jalnotec.Core.Plugins.StorageProvider;

    /// <summary>
    /// /UserFiles
    /// </summary>
    public class UserFilesController : BaseController
    {
        #region Constructors

        public UserFilesController(IUserFilesStorageProvider userFilesStorageProvider)
        {
            this.UserFilesStorageProvider = userFilesStorageProvider;
        }

        #endregion

        #region Properties

        protected readonly IUserFilesStorageProvider UserFilesStorageProvider;
        
        #endregion

        #region Public Methods

        /// <summary>
        /// GET: /UserFiles/{path}
        /// </summary>
        [OutputCache(CacheProfile = "UserFileCacheProfile"), AcceptVerbs(HttpVerbs.Get | HttpVerbs.Head)]
        public ActionResult Get(string path)
        {
            try
            {
                if (this.IsProtectedFolder(path))
                {
                    return new HttpUnauthorizedResult();
                }

                var file = this.UserFilesStorageProvider.GetFile(path);

                if (file == null)
                {
                    return new HttpNotFoundResult();
                }

                var mimeType = MimeMapping.GetMimeMapping(file.GetFileType());

                // FileStreamResult disposes the opened stream after writing it to the response.
                return new FileStreamResult(file.OpenRead(), mimeType);
            }
            catch (ArgumentException)
            {
                // This also covers Path.GetDirectoryName rejecting a path with invalid characters.
                return new HttpNotFoundResult();
            }
        }

        #endregion

        #region Private Methods

        private bool IsProtectedFolder(string pathFile)
        {
            // Only folder names are checked, ignoring case: "docs/_System/a.pdf" is blocked, while
            // "_system.pdf" and "a.pdf" are not, since a root file's directory name is empty.
            return System.IO.Path.GetDirectoryName(pathFile).Split(System.IO.Path.DirectorySeparatorChar).Any(folder => folder.Equals("_system", StringComparison.OrdinalIgnoreCase));
        }
        
        #endregion
    }
}
