namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Takes the files that the integration service's file upload processor sends (a PUT of a
    /// multipart form: the field DestinationDirectory and the files, their names URL-escaped) into
    /// the user files, under that directory; a file of the same name is replaced. Written from that
    /// processor, its only caller, so its rights are those on integration jobs.
    /// </summary>
    [AdminApiAuthorization(typeof(IntegrationJob))]
    [RoutePrefix("api/v1/admin/userfiles")]
    public class AdminUserFilesController : ApiController
    {
        private readonly IUserFilesStorageProvider userFilesStorageProvider;

        public AdminUserFilesController(IUserFilesStorageProvider userFilesStorageProvider)
        {
            this.userFilesStorageProvider = userFilesStorageProvider;
        }

        [HttpPut, Route("")]
        public async Task<IHttpActionResult> Put()
        {
            if (!this.Request.Content.IsMimeMultipartContent())
            {
                return this.BadRequest("A multipart form is expected.");
            }

            var multipart = await this.Request.Content.ReadAsMultipartAsync();
            var directoryPart = multipart.Contents.FirstOrDefault(o => o.Headers.ContentDisposition?.Name?.Trim('"') == "DestinationDirectory");
            var directory = directoryPart == null ? string.Empty : await directoryPart.ReadAsStringAsync();
            var files = multipart.Contents.Where(o => !string.IsNullOrEmpty(o.Headers.ContentDisposition?.FileName)).ToList();
            if (files.Count == 0)
            {
                return this.BadRequest("No file was sent.");
            }

            foreach (var file in files)
            {
                var fileName = Uri.UnescapeDataString(file.Headers.ContentDisposition.FileName.Trim('"'));
                var folder = directory.Replace('\\', '/').Trim('/');
                var path = folder.Length == 0 ? fileName : folder + "/" + fileName;
                if (path.Replace('\\', '/').Split('/').Contains(".."))
                {
                    return this.BadRequest("A path may not leave the user files: " + path);
                }

                using (var stream = await file.ReadAsStreamAsync())
                {
                    this.userFilesStorageProvider.SaveStream(path, stream, true);
                }
            }

            return this.Ok();
        }
    }
}
