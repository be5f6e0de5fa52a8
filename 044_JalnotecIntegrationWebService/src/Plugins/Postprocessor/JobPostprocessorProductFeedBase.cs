namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using FluentFTP;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Extensions;

    /// <summary>
    /// What the product feed postprocessors share (written from its caller, the Monetate feed): the unit of work,
    /// a product's canonical URL, the feed serialized as XML, and its upload over FTP to the host the job's
    /// parameters FtpHost, FtpPort (21 when not given), FtpUserName and FtpPassword name.
    /// </summary>
    public abstract class JobPostprocessorProductFeedBase
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        private IUnitOfWork unitOfWork;

        protected JobPostprocessorProductFeedBase(IUnitOfWorkFactory unitOfWorkFactory, ICatalogPathBuilder catalogPathBuilder)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.catalogPathBuilder = catalogPathBuilder;
        }

        protected IUnitOfWorkFactory UnitOfWorkFactory { get; }

        protected IUnitOfWork UnitOfWork => this.unitOfWork ??= this.UnitOfWorkFactory.GetUnitOfWork();

        protected static string SerializeObject(object value)
        {
            using var stream = new MemoryStream();
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }

            return Encoding.UTF8.GetString(stream.ToArray());
        }

        protected virtual string GetProductUrl(Product product)
        {
            return this.catalogPathBuilder.MakeCanonicalProductUrlPath(product);
        }

        /// <summary>The feed's name: the postprocessor's name (its DependencyName).</summary>
        protected virtual string GetFeedName()
        {
            return this.GetType().GetCustomAttribute<DependencyName>()?.Name ?? this.GetType().Name;
        }

        protected virtual void FtpXml(IntegrationJob integrationJob, string xml, string remotePath)
        {
            var port = integrationJob.GetParameter<string>("FtpPort", false);
            using var client = new FtpClient(
                integrationJob.GetParameter<string>("FtpHost"),
                integrationJob.GetParameter<string>("FtpUserName"),
                integrationJob.GetParameter<string>("FtpPassword"),
                port.IsBlank() ? 21 : int.Parse(port));
            client.Connect();
            client.UploadBytes(Encoding.UTF8.GetBytes(xml), remotePath, FtpRemoteExists.Overwrite);
            client.Disconnect();
        }
    }
}
