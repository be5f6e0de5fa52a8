/*
 * Turns a front-end resource request path (script, style, source map or template of a theme) into
 * content, a content type and a publish time. The public GetByPath parses the path with
 * ResourceRegex into a GetByPathDto. The private GetByPath then looks in a file-system theme's
 * resource map, or else in the theme repository and its published resource versions. In debug
 * mode, files on disk override stored content. For TypeScript and SCSS resources, compiled output
 * comes from preview or theme-version tables. Published versions, compiled content and virtual
 * files are kept in CacheManager, the database lookups for five minutes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Theming.Parameters;
using Jalnotec.WebFramework.Theming.Results;

namespace Jalnotec.WebFramework.Theming
{
    using System.Text.RegularExpressions;

    using Jalnotec.WebFramework.Content;

    /// <summary>
    /// The theme content provider allows you to query Theme front-end resources for the website.
    /// </summary>
    public class ThemeContentProvider : IThemeContentProvider, IDependency
    {
        protected readonly ISystemResourceFileProvider SystemResourceFileProvider;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IDebugModeProvider DebugModeProvider;
        protected readonly ICacheManager CacheManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        /// <summary>
        /// Parses paths such as "~/frontendresources/src/mytheme/site/main.js?v=3" into themeSource
        /// "src", theme "mytheme", optional group "site", name "main", language "js" and version 3.
        /// The optional themeVersionId, v and previewId parts must come in that order. Each may be
        /// introduced by '/', '?' or '&amp;'. IgnoreCase lets lowercased GUID hex digits match.
        /// </summary>
        private static readonly Regex ResourceRegex =
            new Regex(
                @"^~?/frontendresources/(?<themeSource>[\w\s\-\.]+)/(?<theme>[\w\s\-\.]+)/((?<group>[\w\s\-\.]+)/)?(?<name>[\w\s\-\.]+)\.(?<language>(js\.map)|(js)|(ts)|(css)|(scss)|(cshtml))([/?/&]themeVersionId=(?<themeVersionId>[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}))?([/?/&]v=(?<version>[0-9]+))?([/?/&]previewId=(?<previewId>[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}))?$",
                RegexOptions.IgnoreCase);

        public ThemeContentProvider(
            IUnitOfWorkFactory unitOfWorkFactory,
            IDebugModeProvider debugModeProvider,
            ISystemResourceFileProvider systemResourceFileProvider,
            IContentCacheKeyProvider contentCacheKeyProvider,
            ICacheManager cacheManager,
            IFileSystemThemeProvider fileSystemThemeProvider)
        {
            // One unit of work is taken per provider instance and reused by every repository query
            // below, including those run inside cache factories.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.DebugModeProvider = debugModeProvider;
            this.SystemResourceFileProvider = systemResourceFileProvider;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.CacheManager = cacheManager;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
        }

        /// <summary>
        /// Sets only the unit of work and the debug-mode provider; the file-system theme, cache,
        /// cache-key and system-resource dependencies stay null, so any lookup that reaches them
        /// needs the full constructor.
        /// </summary>
        public ThemeContentProvider(IUnitOfWorkFactory unitOfWorkFactory, IDebugModeProvider debugModeProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.DebugModeProvider = debugModeProvider;
        }

        /// <summary>
        /// Holds the pieces parsed from a request path; optional parts are null when absent from
        /// the path.
        /// </summary>
        internal class GetByPathDto
        {
            public FrontEndResourceLanguage Language { get; set; }

            public string Group { get; set; }

            public string Name { get; set; }

            public string FileExtension { get; set; }

            public int? Version { get; set; }

            public Guid? ThemeVersionId { get; set; }

            public Guid? PreviewId { get; set; }

            public string ThemeSource { get; set; }

            public string Theme { get; set; }
        }

        public GetByPathResult GetByPath(GetByPathParameter parameter)
        {
            // The path is lowercased before matching, so theme, group and name are compared in
            // lowercase. When nothing matches, every group value is empty, so the optional fields
            // stay null and the language falls back to CSS.
            var matches = ThemeContentProvider.ResourceRegex.Match(parameter.Path.ToLower()).Groups;

            // Worked example: "~/frontendresources/src/t/site/main.css?v=7" yields Version 7,
            // Group "site", Name "main", FileExtension "css"; with no "v=" part Version is null
            // and the latest published version is used instead.
            var getByPathModel = new GetByPathDto
            {
                ThemeSource = matches["themeSource"].Value,
                Theme = matches["theme"].Value,
                Version = matches["version"].Value.IsBlank() ? (int?)null : int.Parse(matches["version"].Value),
                ThemeVersionId = matches["themeVersionId"].Value.IsBlank() ? (Guid?)null : Guid.Parse(matches["themeVersionId"].Value),
                PreviewId = matches["previewId"].Value.IsBlank() ? (Guid?)null : Guid.Parse(matches["previewId"].Value),
                Name = matches["name"].Value,
                Group = matches["group"].Value,
                FileExtension = matches["language"].Value.ToLower()
            };

            // Map requests resolve to the language of their source, so "js.map" finds the same
            // resource as "js". Any unmatched extension falls back to CSS.
            getByPathModel.Language = getByPathModel.FileExtension.EqualsIgnoreCase("js") ? FrontEndResourceLanguage.JavaScript
                    : getByPathModel.FileExtension.EqualsIgnoreCase("js.map") ? FrontEndResourceLanguage.JavaScript
                        : getByPathModel.FileExtension.EqualsIgnoreCase("ts") ? FrontEndResourceLanguage.TypeScript
                            : getByPathModel.FileExtension.EqualsIgnoreCase("css") ? FrontEndResourceLanguage.CSS
                                : getByPathModel.FileExtension.EqualsIgnoreCase("css.map") ? FrontEndResourceLanguage.CSS
                                    : getByPathModel.FileExtension.EqualsIgnoreCase("scss") ? FrontEndResourceLanguage.SCSS
                                        : getByPathModel.FileExtension.EqualsIgnoreCase("cshtml") ? FrontEndResourceLanguage.DotLiquid
                                            : FrontEndResourceLanguage.CSS;

            // The result wraps a null ThemeContentDto when neither a file-system theme nor the
            // database has the resource.
            return new GetByPathResult { ThemeContentDto = this.GetByPath(getByPathModel) };
        }

        /// <summary>
        /// Returns just the DTO from the parameter-based overload, so callers get null directly
        /// when the resource is not found.
        /// </summary>
        [Obsolete("Use GetByPath(GetByPathParameter) instead.")]
        public ThemeContentDto GetByPath(string path)
        {
            var parameter = new GetByPathParameter
            {
                Path = path
            };
            return this.GetByPath(parameter).ThemeContentDto;
        }

        /// <summary>
        /// Resolution order: a file-system theme (when no theme source is given), then the database
        /// theme. Within the database path, disk files win in debug mode, then compiled content for
        /// TypeScript/SCSS. A null return means "not found" or "source file withheld".
        /// </summary>
        private ThemeContentDto GetByPath(ThemeContentProvider.GetByPathDto getByPathDto)
        {
            // A file-system theme is used only when the path names no theme source; otherwise
            // lookup goes straight to the database even if a same-named file-system theme exists.
            var fileSystemTheme = this.FileSystemThemeProvider.GetByName(getByPathDto.Theme);
            if (fileSystemTheme != null && getByPathDto.ThemeSource.IsBlank())
            {
                // Keys combine the enum name, group and name, e.g. "JavaScript-site-main"; a
                // "main.js.map" request maps to JavaScript and so uses the same key, and an empty
                // group gives "CSS--main".
                if (fileSystemTheme.FrontEndResources.TryGetValue(
                        $"{getByPathDto.Language.ToString()}-{getByPathDto.Group}-{getByPathDto.Name}",
                        out var filePath))
                {
                    // Disk files carry no publish time, so the current time is used; a "cshtml"
                    // extension matches none of the cases and gets an empty content type.
                    var outputThemeContentDto = new ThemeContentDto
                    {
                        PublishedOn = DateTimeOffset.Now,
                        ContentType = getByPathDto.FileExtension.EqualsIgnoreCase("js")
                            ? "application/javascript"
                            : getByPathDto.FileExtension.EqualsIgnoreCase("ts")
                                ? "application/x-typescript"
                                : getByPathDto.FileExtension.EqualsIgnoreCase("css")
                                    ? "text/css"
                                    : getByPathDto.FileExtension.EqualsIgnoreCase("scss")
                                        ? "text/plain"
                                        : getByPathDto.FileExtension.EndsWith("map")
                                          ? "application/json"
                                          : string.Empty,
                        Content = this.ReadVirtualFile(filePath)
                    };

                    return outputThemeContentDto;
                }

                // A file-system theme that lacks the requested key returns null at once, without
                // falling back to the database.
                return null;
            }

            var theme = this.UnitOfWork.GetTypedRepository<IThemeRepository>()
                .GetBySourceAndName(getByPathDto.ThemeSource, getByPathDto.Theme);
            // An unknown source/name pair ends the lookup with null.
            if (theme == null)
            {
                return null;
            }

            ThemeContentDto outputModel = null;
            // Returns null when no matching published (or explicitly versioned) resource exists,
            // which leaves outputModel null as the result.
            var frontEndResourceVersionData = this.GetFrontEndResourceVersionData(getByPathDto, theme.Id);
            if (frontEndResourceVersionData != null)
            {
                // "js.map" fails the exact "js" check and reaches the EndsWith("map") case, so
                // maps are served as application/json.
                outputModel = new ThemeContentDto
                {
                    PublishedOn = frontEndResourceVersionData.PublishedOn,
                    ContentType = getByPathDto.FileExtension.EqualsIgnoreCase("js")
                        ? "application/javascript"
                        : getByPathDto.FileExtension.EqualsIgnoreCase("ts")
                            ? "application/x-typescript"
                            : getByPathDto.FileExtension.EqualsIgnoreCase("css")
                                ? "text/css"
                                : getByPathDto.FileExtension.EqualsIgnoreCase("scss")
                                    ? "text/plain"
                                    : getByPathDto.FileExtension.EndsWith("map")
                                      ? "application/json"
                                      : string.Empty,
                    Content = frontEndResourceVersionData.Content
                };

                var frontEndResource = frontEndResourceVersionData.FrontEndResource;

                // If in Debug Mode then use the files on the disk..this will override the theme database values.
                if (this.DebugModeProvider.IsDebugEnabled)
                {
                    // Preview requests never read from disk; the resource must also be flagged as
                    // file-system based and have a stored location.
                    if (!getByPathDto.PreviewId.HasValue && frontEndResource.IsFromFileSystem && !frontEndResource.FileLocation.IsBlank()) 
                    {
                        var fileString = this.GetFileFromDisk(frontEndResourceVersionData, getByPathDto.FileExtension);
                        // A null file means the disk file is missing, so lookup continues with the
                        // stored content instead of returning empty.
                        if (fileString != null)
                        {                            
                            outputModel.Content = fileString;
                            return outputModel;
                        }
                    }
                }

                // Stored languages are compared with the enum names by exact, case-sensitive
                // string equality; plain JavaScript and CSS resources skip this block and return
                // their stored content unchanged.
                if (frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.TypeScript.ToString() ||
                    frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.SCSS.ToString())
                {
                    // A preview id takes precedence over a theme version id when both are present
                    // in the path.
                    if (getByPathDto.PreviewId.HasValue)
                    {
                        outputModel.Content = this.GetCompiledPreviewContent(getByPathDto.PreviewId.Value, frontEndResourceVersionData, getByPathDto.FileExtension);
                    }
                    else if (getByPathDto.ThemeVersionId.HasValue)
                    {
                        outputModel.Content = this.GetCompiledPublishedContent(getByPathDto.ThemeVersionId, frontEndResourceVersionData, getByPathDto.FileExtension);
                    }
                    else if (getByPathDto.FileExtension.EqualsIgnoreCase("js") || getByPathDto.FileExtension.EqualsIgnoreCase("js.map")
                        || getByPathDto.FileExtension.EqualsIgnoreCase("css") || getByPathDto.FileExtension.EqualsIgnoreCase("css.map"))
                    {
                        return null; // This would be the original typescript or scss file so we don't want to send that
                    }
                }
            }

            // Reached for plain JS/CSS resources, for "ts"/"scss" requests without preview or
            // version, and for any other extension, such as "cshtml", that maps to a TypeScript or
            // SCSS resource.
            return outputModel;
        }

        /// <summary>
        /// Reads a file through the hosting virtual path provider; outside debug mode the text is
        /// cached per path with no expiry passed here.
        /// </summary>
        protected virtual string ReadVirtualFile(string path)
        {
            //Always read from the virtual file if in debug mode, this allows the css to change without restarting the pool when you make a local change.
            if (this.DebugModeProvider.IsDebugEnabled)
            {
                return ReadVirtualFileInternal(path);
            }

            // A missing file is cached as a marker string so the miss is remembered too; the
            // marker is turned back into null for the caller.
            var file = this.CacheManager.GetOrAdd("VirtualFile_" + path, () => ReadVirtualFileInternal(path) ?? "FILE_RESULT_WAS_NULL");
            return file == "FILE_RESULT_WAS_NULL" ? null : file;

            string ReadVirtualFileInternal(string p)
            {
                // A null virtual file yields null rather than an exception, which the caller
                // caches as the marker above.
                var virtualFile = HostingEnvironment.VirtualPathProvider.GetFile(p);
                if (virtualFile == null)
                {
                    return null;
                }

                // The reader owns the opened stream and disposes it after reading the whole text.
                using (var stream = new StreamReader(virtualFile.Open()))
                {
                    return stream.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// A plain copy of a resource version and its resource, used as the element type of the
        /// cached version lists.
        /// </summary>
        internal class FrontEndResourceVersionData
        {
            public FrontEndResourceVersionData(FrontEndResourceVersion frontEndResourceVersion)
            {
                this.FrontEndResourceId = frontEndResourceVersion.FrontEndResourceId;
                this.Content = frontEndResourceVersion.Content;
                // Versions without a publish time get DateTimeOffset.MinValue.
                this.PublishedOn = frontEndResourceVersion.PublishedOn ?? DateTimeOffset.MinValue;
                this.FrontEndResource = new FrontEndResourceData(frontEndResourceVersion.FrontEndResource);
            }

            public Guid FrontEndResourceId { get; set; }

            public string Content { get; set; }

            public DateTimeOffset PublishedOn { get; set; }

            public FrontEndResourceData FrontEndResource { get; set; }
        }

        /// <summary>
        /// Copies the resource fields the lookup needs: name and group for matching, language for
        /// compile handling, location flags for disk reads.
        /// </summary>
        internal class FrontEndResourceData
        {
            public FrontEndResourceData(FrontEndResource frontEndResource)
            {
                this.Name = frontEndResource.Name;
                this.Group = frontEndResource.Group;
                this.Language = frontEndResource.Language;
                this.FileLocation = frontEndResource.FileLocation;
                this.RelativePath = frontEndResource.RelativePath;
                this.IsFromFileSystem = frontEndResource.IsFromFileSystem;
            }

            public string Name { get; set; }

            public string Group { get; set; }

            public string Language { get; set; }

            public string FileLocation { get; set; }

            public string RelativePath { get; set; }
            
            public bool IsFromFileSystem { get; set; }
        }

        /// <summary>
        /// With an explicit version the repository is queried directly and uncached; otherwise the
        /// latest published version is taken from the cached per-theme list.
        /// </summary>
        private FrontEndResourceVersionData GetFrontEndResourceVersionData(GetByPathDto getByPathDto, Guid themeId)
        {
            FrontEndResourceVersionData frontEndResourceVersionData;
            if (getByPathDto.Version.HasValue)
            {
                var frontEndResourceVersion = this.UnitOfWork.GetTypedRepository<IFrontEndResourceVersionRepository>()
                    .GetByNameAndVersion(
                        themeId,
                        getByPathDto.Language.ToString().ToEnum<Jalnotec.Data.Entities.FrontEndResourceLanguage>(),
                        getByPathDto.Group,
                        getByPathDto.Name,
                        getByPathDto.Version);

                frontEndResourceVersionData = frontEndResourceVersion != null ? new FrontEndResourceVersionData(frontEndResourceVersion) : null;
            }
            else
            {
                // Name and group are matched case-insensitively; an empty group in the path
                // matches only resources whose group compares equal to an empty string.
                var query = this.GetCachedFrontEndResourceVersionList(themeId)
                    .Where(o => o.FrontEndResource.Name.EqualsIgnoreCase(getByPathDto.Name)
                                && o.FrontEndResource.Group.EqualsIgnoreCase(getByPathDto.Group));

                // JavaScript and TypeScript form one family, as do CSS and SCSS, so "main.js"
                // finds a TypeScript resource named "main" and "site.css" finds an SCSS one;
                // DotLiquid and other languages must match exactly.
                switch (getByPathDto.Language)
                {
                    case FrontEndResourceLanguage.JavaScript:
                    case FrontEndResourceLanguage.TypeScript:
                        {
                            query = query.Where(o => o.FrontEndResource.Language.EqualsIgnoreCase(FrontEndResourceLanguage.JavaScript.ToString())
                                                || o.FrontEndResource.Language.EqualsIgnoreCase(FrontEndResourceLanguage.TypeScript.ToString()));
                            break;
                        }

                    case FrontEndResourceLanguage.CSS:
                    case FrontEndResourceLanguage.SCSS:
                        {
                            query = query.Where(o => o.FrontEndResource.Language.EqualsIgnoreCase(FrontEndResourceLanguage.CSS.ToString())
                                                || o.FrontEndResource.Language.EqualsIgnoreCase(FrontEndResourceLanguage.SCSS.ToString()));
                            break;
                        }

                    default:
                        {
                            query = query.Where(o => o.FrontEndResource.Language.EqualsIgnoreCase(getByPathDto.Language.ToString()));
                            break;
                        }
                }

                // If several resources match, the first one in the cached list is used.
                frontEndResourceVersionData = query.FirstOrDefault();
            }

            return frontEndResourceVersionData;
        }

        /// <summary>
        /// Builds the list once per theme under a key from the content cache key provider and keeps
        /// it for five minutes, so newly published versions can take that long to appear.
        /// </summary>
        private IList<FrontEndResourceVersionData> GetCachedFrontEndResourceVersionList(Guid themeId)
        {
            return this.CacheManager.Get(
                this.ContentCacheKeyProvider.BuildKey($"FrontEndResourceVersionData_{themeId}"),
                () =>
                    {
                        // Read without change tracking, since the results are only copied into
                        // plain data objects.
                        IQueryable<FrontEndResourceVersion> frontEndResourceVersionQuery = this.UnitOfWork.GetTypedRepository<IFrontEndResourceVersionRepository>().GetTableAsNoTracking();
                        // Keeps each published version that has no later published version of the
                        // same resource: with versions published at t1 and t2 > t1, only t2
                        // remains; versions with equal latest times are both kept.
                        return frontEndResourceVersionQuery.Expand(o => o.FrontEndResource)
                            .Where(o => o.FrontEndResource.ThemeId == themeId && o.PublishedOn.HasValue)
                            .Where(o => !frontEndResourceVersionQuery.Any(p => p.FrontEndResourceId == o.FrontEndResourceId && p.PublishedOn.HasValue && p.PublishedOn > o.PublishedOn))
                            .ToList()
                            .Select(o => new FrontEndResourceVersionData(o))
                            .ToList();
                    },
                TimeSpan.FromMinutes(5));
        }

        /// <summary>
        /// Source requests ("ts", "scss") get the stored source; other extensions get the preview's
        /// compiled output for this resource, or its map when the extension ends in "map".
        /// </summary>
        private string GetCompiledPreviewContent(Guid previewId, FrontEndResourceVersionData frontEndResourceVersionData, string fileExtension)
        {
            if (fileExtension.EqualsIgnoreCase("ts") || fileExtension.EqualsIgnoreCase("scss"))
            {
                return frontEndResourceVersionData.Content;
            }

            var outputModel = this.GetCachedCompiledContentForPreview(previewId)
                .FirstOrDefault(o => o.FrontEndResourceId == frontEndResourceVersionData.FrontEndResourceId);
            var content = !fileExtension.EndsWith("map") ? outputModel?.CompiledContent : outputModel?.CompiledContentMap;
            // Missing compiled output becomes an empty string, so the caller still returns a DTO
            // with empty content rather than null.
            return content ?? string.Empty;
        }

        /// <summary>
        /// Compiled output and source map for one resource, shared by the preview and
        /// published-version lookups.
        /// </summary>
        internal class FrontEndResourceCompiledContentDto
        {
            public Guid? FrontEndResourceId { get; set; }

            public string CompiledContent { get; set; }

            public string CompiledContentMap { get; set; }
        }

        /// <summary>
        /// Caches all compiled rows of one preview for five minutes under a key built without the
        /// content cache key provider.
        /// </summary>
        private IList<FrontEndResourceCompiledContentDto> GetCachedCompiledContentForPreview(Guid previewId)
        {
            return this.CacheManager.Get(
                $"CompiledPreviewContent_{previewId}",
                () =>
                    {
                        var query = this.UnitOfWork.GetRepository<ThemePreviewCompiledContent>().GetTable()
                            .Where(o => o.PreviewId == previewId);
                        return query
                        .Select(o => new FrontEndResourceCompiledContentDto
                        {
                            FrontEndResourceId = o.FrontEndResourceId,
                            CompiledContent = o.CompiledContent,
                            CompiledContentMap = o.CompiledContentMap
                        })
                        .ToList();
                        },
                TimeSpan.FromMinutes(5));
        }

        /// <summary>
        /// Same selection as the preview variant, but reads compiled output stored for a published
        /// theme version and logs at debug level when the result is blank.
        /// </summary>
        private string GetCompiledPublishedContent(Guid? themeVersionId, FrontEndResourceVersionData frontEndResourceVersionData, string fileExtension)
        {
            if (fileExtension.EqualsIgnoreCase("ts") || fileExtension.EqualsIgnoreCase("scss"))
            {
                return frontEndResourceVersionData.Content;
            }

            var outputModel = this.GetCachedCompiledContentForTheme(themeVersionId)
                .FirstOrDefault(o => o.FrontEndResourceId == frontEndResourceVersionData.FrontEndResourceId);
            var content = !fileExtension.EndsWith("map") ? outputModel?.CompiledContent : outputModel?.CompiledContentMap;

            if (content == null)
            {
                content = string.Empty;
            }

            if (content.IsBlank())
            {
                LogHelper.For(this).Debug("Return empty string for " + frontEndResourceVersionData.FrontEndResource.RelativePath + " and themeVersionId " + themeVersionId);
            }

            return content;
        }

        /// <summary>
        /// Called only when the caller has checked that themeVersionId has a value, so the Value
        /// inside the query always exists.
        /// </summary>
        private IEnumerable<FrontEndResourceCompiledContentDto> GetCachedCompiledContentForTheme(Guid? themeVersionId)
        {
            return this.CacheManager.Get(
                $"CompiledPublishedContent_{themeVersionId}",
                () =>
                    {
                        var query = this.UnitOfWork.GetRepository<ThemeVersionResource>().GetTable()
                            .Where(o => o.ThemeVersionId == themeVersionId.Value);
                        return query
                        .Select(o => new FrontEndResourceCompiledContentDto
                        {
                            FrontEndResourceId = o.FrontEndResourceId,
                            CompiledContent = o.CompiledContent,
                            CompiledContentMap = o.CompiledContentMap
                        })
                        .ToList();
                        },
                TimeSpan.FromMinutes(5));
        }

        /// <summary>
        /// Derives the disk path of the requested form from the stored source location. For
        /// example, "x/main.ts" becomes "x/main.js" for "js" and "x/main.js.map" for a map.
        /// "x/site.css" becomes "x/site.css.map", and "x/site.scss" becomes "x/site.css".
        /// </summary>
        private string GetFileFromDisk(FrontEndResourceVersionData frontEndResourceVersionData, string fileExtension)
        {
            var fileLocation = frontEndResourceVersionData.FrontEndResource.FileLocation;

            if (fileExtension.EndsWith("map"))
            {
                // Trimming 2 characters assumes the location ends in "ts"; an SCSS resource
                // requested as a map keeps its location unchanged.
                if (frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.TypeScript.ToString())
                {
                    fileLocation = fileLocation.Substring(0, fileLocation.Length - 2) + "js.map";
                }
                else if (frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.CSS.ToString())
                {
                    fileLocation = fileLocation.Substring(0, fileLocation.Length - 3) + "css.map";
                }
            }
            else if (frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.TypeScript.ToString() && fileExtension.EqualsIgnoreCase("js"))
            {
                fileLocation = fileLocation.Substring(0, fileLocation.Length - 2) + "js";
            }
            else if (frontEndResourceVersionData.FrontEndResource.Language == FrontEndResourceLanguage.SCSS.ToString() && fileExtension.EqualsIgnoreCase("css"))
            {
                fileLocation = fileLocation.Substring(0, fileLocation.Length - 4) + "css";
            }

            // System resource paths are served by the system resource provider instead of the file
            // system.
            if (this.SystemResourceFileProvider.IsSystemResourcePath(fileLocation))
            {
                return this.SystemResourceFileProvider.GetContent(fileLocation);
            }

            // A mapped path that doesn't exist yields null, which the caller treats as "fall back
            // to stored content".
            var filePath = PathProvider.Current.MapPath(fileLocation);
            if (!File.Exists(filePath))
            {
                return null;
            }

            return File.ReadAllText(filePath);
        }
    }
}
