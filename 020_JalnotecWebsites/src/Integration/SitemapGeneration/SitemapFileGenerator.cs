/*
 * Serializes a sitemap index or URL set to XML and stores it as a new WebsiteSitemap row for a
 * website, domain and microsite. It returns the file name built from the identifier, and the
 * stored row carries the same name.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration
{
    using System;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.SitemapGeneration;

    public class SitemapFileGenerator : ISitemapFileGenerator, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;

        public SitemapFileGenerator(IUnitOfWork unitOfWork)
        {
            this.UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// Builds "sitemap" + identifier + ".xml", e.g. "3" gives "sitemap3.xml", and lowercases
        /// the domain, so a null domain throws. The row is only inserted; it is persisted when the
        /// caller's unit of work is saved.
        /// </summary>
        public virtual string GenerateSitemapFile<T>(string fileNameIdentifier, T content, Guid websiteId, string domain, string microsite) where T : ISitemapFile
        {
            var fileName = string.Format("sitemap{0}.xml", fileNameIdentifier);
            var sitemapXml = ToXml(content);

            var sitemap = new Jalnotec.Data.Entities.WebsiteSitemap
            {
                WebsiteId = websiteId,
                Filename = fileName,
                Domain = domain.ToLower(),
                MicrositeIdentifier = microsite,
                Xml = sitemapXml
            };

            this.UnitOfWork.GetRepository<Jalnotec.Data.Entities.WebsiteSitemap>().Insert(sitemap);

            return fileName;
        }

        protected virtual string ToXml<T>(T obj) where T : ISitemapFile
        {
            var sb = new StringBuilder();
            var writer = XmlWriter.Create(sb);
            
            var ns = new XmlSerializerNamespaces();
            // Registering the xhtml prefix makes the language link elements come out as
            // xhtml:link.
            ns.Add("xhtml", "http://www.w3.org/1999/xhtml");

            var serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(writer, obj, ns);

            return sb.ToString();
        }
    }
}
