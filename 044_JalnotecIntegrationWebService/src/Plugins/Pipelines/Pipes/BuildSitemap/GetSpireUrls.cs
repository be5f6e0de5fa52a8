/*
 * Adds Spire CMS pages to a website's sitemap, with hreflang alternates for each live language.
 * For every live language it builds a minimal site context, asks the page link service for that
 * language's page tree, and stores a flattened copy keyed by language; the default language's tree
 * is also kept unflattened. That tree is then walked depth first to emit one sitemap URL per
 * visible page, each linked to the page with the same id in the other languages' flattened lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Jalnotec.Spire.Models;
using Jalnotec.Spire.Services;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.BuildSitemap
{
    public sealed class GetSpireUrls : IPipe<BuildSitemapParameter, BuildSitemapResult>
    {
        private readonly IPageLinkService pageLinkService;

        public GetSpireUrls(IPageLinkService pageLinkService)
        {
            this.pageLinkService = pageLinkService;
        }

        public int Order => 600;

        public BuildSitemapResult Execute(IUnitOfWork unitOfWork, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // Nothing is added when Spire URLs are overridden or the website's CMS type differs,
            // ignoring case, from the Spire enum name.
            if (parameter.OverrideSpireCMSUrls || !parameter.Website.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                return result;
            }

            // Stays null unless a live language matches the default language id and its lookup
            // returns links; it keeps the tree shape for the later walk.
            IList<PageLinkModel> defaultLanguagePageLinks = null;
            // Holds flattened lists for every live language, the default included; Dictionary.Add
            // throws if the same language object appears twice.
            var alternateLanguagePageLinks = new Dictionary<ILanguage, IList<PageLinkModel>>();

            foreach (var liveSiteLanguage in result.LiveSiteLanguages)
            {
                var siteContext = this.GetSiteContext(parameter.Website.Id, liveSiteLanguage.Language, unitOfWork);

                List<PageLinkModel> pageLinks;
                if (liveSiteLanguage.LanguageId == result.DefaultLanguage.Id)
                {
                    defaultLanguagePageLinks = this.pageLinkService.GetLinks(unitOfWork, siteContext);
                    // The null check is needed because the raw list is kept; FlattenPageLinks by
                    // itself already treats null as empty.
                    pageLinks = defaultLanguagePageLinks != null ? this.FlattenPageLinks(defaultLanguagePageLinks).ToList() : new List<PageLinkModel>();
                }
                else
                {
                    pageLinks = this.FlattenPageLinks(this.pageLinkService.GetLinks(unitOfWork, siteContext)).ToList();
                }

                alternateLanguagePageLinks.Add(liveSiteLanguage.Language, pageLinks);
            }

            // With no default-language tree there is nothing to walk, so no URLs are added even if
            // other languages returned pages.
            if (defaultLanguagePageLinks == null)
            {
                return result;
            }

            foreach (var spireCmsPageSitemapUrl in this.GetSpireCmsPageSitemapUrls(defaultLanguagePageLinks, alternateLanguagePageLinks, parameter, result))
            {
                result.SitemapUrls.Add(spireCmsPageSitemapUrl);
            }

            return result;
        }

        /// <summary>
        /// Lazy pre-order depth-first walk: a parent is yielded before its children, so A with
        /// children B (which has child D) and C yields A, B, D, C.
        /// </summary>
        private IEnumerable<PageLinkModel> FlattenPageLinks(IEnumerable<PageLinkModel> pageLinks)
        {
            foreach (var pageLink in pageLinks ?? Array.Empty<PageLinkModel>())
            {
                yield return pageLink;

                if (pageLink.Children != null)
                {
                    foreach (var childPageLink in this.FlattenPageLinks(pageLink.Children))
                    {
                        yield return childPageLink;
                    }
                }
            }
        }

        private IEnumerable<SitemapUrl> GetSpireCmsPageSitemapUrls(
            IList<PageLinkModel> defaultLanguagePageLinks,
            Dictionary<ILanguage, IList<PageLinkModel>> alternateLanguagePageLinks,
            BuildSitemapParameter parameter,
            BuildSitemapResult result)
        {
            foreach (var defaultLanguagePageLink in defaultLanguagePageLinks)
            {
                // Hidden pages and pages of type "BrandsPage" get no entry, but the recursion
                // below still visits their children.
                if (!defaultLanguagePageLink.HideFromSearchEngines && defaultLanguagePageLink.Type != "BrandsPage")
                {
                    var absoluteUri = new Uri(parameter.BaseUri, defaultLanguagePageLink.Url);
                    // Falls back to the current UTC time when PublishOn is null, and to local now
                    // when it holds the minimum value.
                    var lastModified = defaultLanguagePageLink.PublishOn ?? DateTimeOffset.UtcNow;
                    if (lastModified == DateTimeOffset.MinValue)
                    {
                        lastModified = DateTimeOffset.Now;
                    }

                    // Change frequency is taken straight from the options, while date formatting
                    // and priority are delegated to them, with priority depending on the page
                    // type.
                    var sitemapUrl = new SitemapUrl
                    {
                        Location = absoluteUri.AbsoluteUri,
                        ChangeFrequency = parameter.SpireCMSUrlOptions.ChangeFrequency,
                        LastModified = parameter.SpireCMSUrlOptions.FormatSitemapDate(lastModified),
                        Priority = parameter.SpireCMSUrlOptions.Priority(defaultLanguagePageLink.Type),
                        LanguageLinks = this.GenerateSpireLanguageLinks(defaultLanguagePageLink, alternateLanguagePageLinks, parameter, result)
                    };

                    yield return sitemapUrl;
                }

                if (defaultLanguagePageLink.Children != null)
                {
                    foreach (var childSitemapUrl in this.GetSpireCmsPageSitemapUrls(defaultLanguagePageLink.Children, alternateLanguagePageLinks, parameter, result))
                    {
                        yield return childSitemapUrl;
                    }
                }
            }
        }

        private List<SitemapLink> GenerateSpireLanguageLinks(PageLinkModel defaultLanguagePageLink, Dictionary<ILanguage, IList<PageLinkModel>> alternateLanguagePageLinks, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // Because the dictionary includes the default language, one entry means a
            // single-language site and no alternates; with two or more, the default language also
            // gets its own link.
            if (alternateLanguagePageLinks.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var languageLinks = new List<SitemapLink>();

            foreach (var languageKvp in alternateLanguagePageLinks)
            {
                // A language whose flat list lacks a page with the default page's Id is skipped.
                var pageLink = languageKvp.Value.FirstOrDefault(o => o.Id == defaultLanguagePageLink.Id);
                if (pageLink == null)
                {
                    continue;
                }

                // The alternate page's URL, the default page's URL, the language and the default
                // language id go to the helper, and its result is made absolute against BaseUri.
                var absoluteUri = new Uri(parameter.BaseUri, UrlUtilities.AppendLanguageCodeIfNeeded(pageLink.Url, defaultLanguagePageLink.Url, languageKvp.Key, result.DefaultLanguage.Id));

                languageLinks.Add(
                    new SitemapLink
                    {
                        HrefLang = languageKvp.Key.LanguageCode,
                        Href = absoluteUri.AbsoluteUri
                    });
            }

            return languageLinks;
        }

        /// <summary>
        /// Builds a site context carrying only the website id, the given language and the cached
        /// default currency and persona; the remaining positional arguments are null, empty or
        /// zero.
        /// </summary>
        private SiteContextDto GetSiteContext(Guid websiteId, Language language, IUnitOfWork unitOfWork)
        {
            return new SiteContextDto(
                new WebsiteDto
                {
                    Id = websiteId
                },
                null,
                null,
                string.Empty,
                null,
                new LanguageDto(language),
                unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault(),
                null,
                null,
                0,
                unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault(),
                null,
                string.Empty);
        }
    }
}
