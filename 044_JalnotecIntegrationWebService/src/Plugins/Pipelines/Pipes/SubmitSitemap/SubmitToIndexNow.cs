/*
 * Submits the page URLs of each generated sitemap to an IndexNow endpoint. It runs only when
 * requested and an API key is set. It walks the sitemap index locations and splits each into
 * domain, optional microsite and file name. It then loads the stored sitemap XML for that
 * combination, deserializes it, and posts its page URLs as camel-cased JSON in batches of up to
 * 10,000. Any validation failure returns at once, skipping the remaining index entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using Jalnotec.Integration.WebService.Plugins.Postprocessor.SitemapGeneration.Models;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.SubmitSitemap
{
    public sealed class SubmitToIndexNow : IPipe<SubmitSitemapParameter, SubmitSitemapResult>, IMultiInstanceDependency
    {
        /// <summary>
        /// Shared across the loop. OverrideCurrentWebsite changes which website it answers for, so
        /// each read of IndexNowAPIKey depends on the latest override.
        /// </summary>
        private SeoSettings seoSettings;
        
        public SubmitToIndexNow(SeoSettings seoSettings)
        {
            this.seoSettings = seoSettings;
        }

        public int Order => 100;

        public SubmitSitemapResult Execute(IUnitOfWork unitOfWork, SubmitSitemapParameter parameter, SubmitSitemapResult result)
        {
            if (!parameter.SubmitToIndexNow || seoSettings.IndexNowAPIKey.IsBlank())
            {
                return result;
            }

            // The pattern match also rejects a null SitemapIndex, which logs the same warning.
            if (!(parameter.SitemapIndex is SitemapIndex siteMapIndex))
            {
                parameter.JobLogger.Warning("SitemapIndex is not the correct type... parameter.SitemapIndex should be of type SitemapIndex");
                return result;
            }

            var urlList = siteMapIndex.Select(x => x.Location);
            foreach (var url in urlList)
            {
                // A local address on any entry ends the whole run, so the entries after it are not
                // submitted either.
                if (url.ContainsCaseInsensitive("localhost") || url.ContainsCaseInsensitive("local.com"))
                {
                    return result;
                }
                
                var sitemapRepository = unitOfWork.GetRepository<WebsiteSitemap>();
                var urlParts = url.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                
                if (urlParts.Length < 3 || urlParts.Length > 4)
                {
                    parameter.JobLogger.Warning("Unknown format of url, parts: " + string.Join(", ", urlParts));
                    return result;
                }

                var domain = urlParts[1];
                var microsite = urlParts.Length == 4 ? urlParts[2] : string.Empty;
                var fileName = urlParts[urlParts.Length - 1];

                var sitemap = sitemapRepository.GetTableAsNoTracking().FirstOrDefault(o => o.Domain == domain && o.MicrositeIdentifier == microsite && o.Filename == fileName);
                if (sitemap == null)
                {
                    parameter.JobLogger.Warning("Unable to find sitemap, domain: " + domain + " microsite: " + microsite + " fileName: " + fileName);
                    return result;
                }
                
                var serializer = new XmlSerializer(typeof(SitemapUrlSet));
                SitemapUrlSet sitemapUrlSet;

                // A deserialization error is logged with its message and ends the run, rather than
                // skipping only this sitemap.
                try
                {
                    using (var reader = new StringReader(sitemap.Xml))
                    {
                        sitemapUrlSet = serializer.Deserialize(reader) as SitemapUrlSet;
                    }
                }
                catch (Exception e)
                {
                    parameter.JobLogger.Error("Exception occurred while deserializing xml. Exception: " + e.Message);
                    return result;
                }

                if (sitemapUrlSet == null)
                {
                    parameter.JobLogger.Error("A problem occurred while deserializing xml. sitemapUrlSet is null");
                    return result;
                }

                var urlBatches = new List<string[]>();
                // Example: 25,000 URLs give three batches starting at i = 0, 10,000 and 20,000,
                // sized 10,000, 10,000 and min(10,000, 5,000) = 5,000. An empty set gives no
                // batches and so no requests.
                for (var i = 0; i < sitemapUrlSet.Count; i += 10000)
                {
                    urlBatches.Add(sitemapUrlSet.GetRange(i, Math.Min(10000, sitemapUrlSet.Count - i))
                        .Select(o => o.Location).ToArray());
                }

                // The list holds one endpoint, so each batch is posted once.
                var indexNowURLs = new List<string>
                {
                    "https://www.bing.com/indexnow"
                };

                // Switches the settings to the sitemap's website so Key and KeyLocation below use
                // that website's key. The override is cleared with null after this sitemap's
                // requests.
                seoSettings.OverrideCurrentWebsite(sitemap.WebsiteId);
                
                foreach (var targetURL in indexNowURLs)
                {
                    foreach (var targetUrlList in urlBatches)
                    {
                        try
                        {
                            var request = WebRequest.Create(targetURL);
                            request.Method = "POST";
                            
                            // Host is the domain parsed from the index URL. KeyLocation points to
                            // a .txt file named after the key at that domain's root, always over
                            // https.
                            var sendIndexNowModel = new IndexNow
                            {
                                Host = domain,
                                Key = seoSettings.IndexNowAPIKey,
                                KeyLocation = "https://" + domain + "/" + seoSettings.IndexNowAPIKey + ".txt",
                                UrlList = targetUrlList
                            };

                            // The camel-case resolver writes property names such as Host and
                            // UrlList as host and urlList in the request body.
                            var jsonData = JsonConvert.SerializeObject(sendIndexNowModel, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
                            var data = Encoding.UTF8.GetBytes(jsonData);
                            request.ContentType = "application/json; charset=utf-8";
                            request.ContentLength = data.Length;

                            using (var stream = request.GetRequestStream())
                            {
                                stream.Write(data, 0, data.Length);
                            }

                            using (var response = (HttpWebResponse)request.GetResponse())
                            {
                                // GetResponse throws WebException for error status codes, and the
                                // catch below logs those. This else branch therefore only sees
                                // other non-error statuses, such as 202 Accepted.
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    parameter.JobLogger.Info("Urls received by " + targetURL);
                                }
                                else
                                {
                                    parameter.JobLogger.Warning("Error submitting urls to " + targetURL);
                                }
                            }
                        }
                        catch (WebException e)
                        {
                            // Only WebException is caught. The failure is logged and the next
                            // batch is still attempted.
                            parameter.JobLogger.Error("Exception occurred while submitting urls to " + targetURL + ". Exception: " + e.Message);
                        }
                    }
                }
                
                seoSettings.OverrideCurrentWebsite(null);
            }

            return result;
        }
    }
}
