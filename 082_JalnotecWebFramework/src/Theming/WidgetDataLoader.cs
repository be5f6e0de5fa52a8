/*
 * Synchronizes widget view files with content item template records. GetSystemWidgets gathers
 * widget files from the system resource provider's theme paths and then from the local ~/Themes
 * folder. LoadSystemWidgets turns each file into a Widget with a name, group, default flag and
 * location. LoadDataIntoDb matches each widget to a template by file location, creates missing
 * templates, and adds a published version when content changed. It then flags system templates not
 * seen in this run as deleted. All changes are made on entities of the injected unit of work;
 * nothing here saves them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Theming
{
    public class WidgetDataLoader : IWidgetDataLoader, IDependency
    {
        /// <summary>
        /// One unit of work per loader, so every lookup, insert and flag change below shares it.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ISystemResourceFileProvider SystemResourceFileProvider;

        public WidgetDataLoader(IUnitOfWorkFactory unitOfWorkFactory, ISystemResourceFileProvider systemResourceFileProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SystemResourceFileProvider = systemResourceFileProvider;
        }

        public void LoadDataIntoDb()
        {
            IRepository<ContentItemTemplate> contentItemTemplateRepository = this.UnitOfWork.GetRepository<ContentItemTemplate>();

            // Ids of templates matched or created in this run, used afterwards to find stale
            // system templates.
            List<Guid> loadedWidgetIds = new List<Guid>();

            foreach (Widget widget in this.GetSystemWidgets())
            {
                ContentItemTemplate contentItemTemplate = this.GetContentItemTemplate(contentItemTemplateRepository, widget);
                loadedWidgetIds.Add(contentItemTemplate.Id);
                // A template seen again is revived even if an earlier run flagged it deleted.
                contentItemTemplate.IsDeleted = false;
                ContentItemTemplateVersion latestVersion = contentItemTemplate.Versions.OrderByDescending(o => o.VersionNumber).FirstOrDefault();
                // A version is added only when none exists or the latest differs in style, script
                // or HTML. Widgets built here leave style and script empty, so a stored version
                // with non-empty style or script also counts as changed.
                if (latestVersion == null || latestVersion.StyleContent != widget.StyleContent || latestVersion.ScriptContent != widget.ScriptContent || latestVersion.HtmlContent != widget.HtmlContent)
                {
                    // For example, a latest version of 3 gives 4, and no versions gives 1.
                    int newVersionNumber = latestVersion != null ? latestVersion.VersionNumber + 1 : 1;
                    contentItemTemplate.Versions.Add(new ContentItemTemplateVersion
                    {
                        StyleContent = widget.StyleContent,
                        ScriptContent = widget.ScriptContent,
                        HtmlContent = widget.HtmlContent,
                        VersionNumber = newVersionNumber,
                        PublishedOn = DateTimeProvider.Current.Now
                    });
                    // The last-edited fields mirror the new version, so the template reads as
                    // published at that number.
                    contentItemTemplate.LastEditedStyleContent = widget.StyleContent;
                    contentItemTemplate.LastEditedScriptContent = widget.ScriptContent;
                    contentItemTemplate.LastEditedHtmlContent = widget.HtmlContent;
                    contentItemTemplate.Status = ContentItemTemplateStatus.Published.ToString();
                    contentItemTemplate.LastEditedOn = DateTimeProvider.Current.Now;
                    contentItemTemplate.LastEditedVersionNumber = newVersionNumber;
                    contentItemTemplate.IsSystemTemplate = true;
                }
            }

            // All non-deleted system templates in the database are compared with the ids handled
            // above. Any left over, such as one whose widget file disappeared, is flagged deleted
            // rather than removed.
            List<Guid> loadedWidgetIdList = contentItemTemplateRepository.GetTable().Where(o => o.IsSystemTemplate && !o.IsDeleted).Select(o => o.Id).ToList();
            foreach (ContentItemTemplate contentItemTemplate in contentItemTemplateRepository.GetTable().WhereContains(o => o.Id, loadedWidgetIdList.Except(loadedWidgetIds)))
            {
                contentItemTemplate.IsDeleted = true;
            }
        }

        /// <summary>
        /// Matches on FileLocation with Versions loaded, so the latest-version check sees them.
        /// When there is no match, a new system template is inserted, taking its class, name, group
        /// and default flag from the widget.
        /// </summary>
        private ContentItemTemplate GetContentItemTemplate(IRepository<ContentItemTemplate> contentItemTemplateRepository, Widget widget)
        {
            ContentItemTemplate contentItemTemplate = contentItemTemplateRepository.GetTable().Expand(o => o.Versions).FirstOrDefault(o => o.FileLocation == widget.FileLocation);
            if (contentItemTemplate == null)
            {
                contentItemTemplate = new ContentItemTemplate
                {
                    ContentItemClass = widget.Name,
                    Name = widget.TemplateName,
                    Group = widget.Group,
                    IsSystemTemplate = true,
                    IsDefault = widget.IsDefault,
                    FileLocation = widget.FileLocation
                };
                contentItemTemplateRepository.Insert(contentItemTemplate);
            }
            return contentItemTemplate;
        }

        /// <summary>
        /// System resource themes are scanned first, so when a widget name appears in both sources,
        /// the system resource file becomes the default. If ~/Themes does not exist on disk, only
        /// system resource widgets are returned.
        /// </summary>
        private IEnumerable<Widget> GetSystemWidgets()
        {
            List<Widget> widgets = new List<Widget>();
            HashSet<string> widgetsWithDefaults = new HashSet<string>();

            IList<string> themeVirtualPaths = this.SystemResourceFileProvider.GetThemeVirtualPaths();
            foreach (string themeVirtualPath in themeVirtualPaths)
            {
                IList<string> fileNames = this.SystemResourceFileProvider.GetFileVirtualPaths($"{themeVirtualPath}/Views/Widgets", null);
                this.LoadSystemWidgets(widgets, fileNames, (file) => this.SystemResourceFileProvider.GetContent(file), widgetsWithDefaults);
            }

            string themesDirectoryLocalPath = HostingEnvironment.MapPath("~/Themes");
            if (!Directory.Exists(themesDirectoryLocalPath))
            {
                return widgets;
            }

            foreach (string themeDirectory in Directory.EnumerateDirectories(themesDirectoryLocalPath))
            {
                string widgetsDirectory = Path.Combine(themeDirectory, "Views\\Widgets");
                if (Directory.Exists(widgetsDirectory))
                {
                    // Every .cshtml under a theme's Views\Widgets folder, subfolders included, is
                    // read straight from disk.
                    List<string> fileNames = Directory.EnumerateFiles(widgetsDirectory, "*.cshtml", SearchOption.AllDirectories).ToList();
                    this.LoadSystemWidgets(widgets, fileNames, file => File.ReadAllText(file), widgetsWithDefaults);
                }
            }

            return widgets;
        }

        /// <summary>
        /// The shared set carries across calls, so only the first file per widget name, compared in
        /// lower case, becomes the default.
        /// </summary>
        private void LoadSystemWidgets(IList<Widget> widgets, IList<string> fileNames, Func<string, string> getFileContents, HashSet<string> widgetsWithDefaults)
        {
            var websiteLocalPath = HostingEnvironment.MapPath("~");

            foreach (string fileName in fileNames)
            {
                string shortFileName = Path.GetFileName(fileName);
                // The widget name is the file's last folder. For example,
                // ~/Themes/Blue/Views/Widgets/Banner/Wide.cshtml gives name Banner and, further
                // down, template name Wide.
                string fileDirectory = fileName.Substring(0, fileName.Length - shortFileName.Length).Replace("\\", "/").Trim('/');
                string widgetName = fileDirectory.Substring(fileDirectory.LastIndexOf("/") + 1);

                string widgetGroup = string.Empty;
                // For paths containing /Themes/, the group is the segment right after the first
                // Themes segment, matched ignoring case. In the example above, the loop stops at
                // index 1 and the group is Blue. Other paths keep an empty group.
                if (fileName.Replace("\\", "/").ContainsCaseInsensitive("/Themes/"))
                {
                    string[] directories = fileName.Replace("\\", "/").Split('/');
                    int i = 0;
                    do
                    {
                        widgetGroup = directories[i];
                        i++;
                    }
                    while (!widgetGroup.EqualsIgnoreCase("Themes"));
                    widgetGroup = directories[i];
                }

                bool isDefault = !widgetsWithDefaults.Contains(widgetName.ToLower());
                if (isDefault)
                {
                    widgetsWithDefaults.Add(widgetName.ToLower());
                }

                string templateName = Path.GetFileNameWithoutExtension(shortFileName);
                // FileLocation, which templates are matched on, keeps paths starting with ~
                // unchanged. Disk paths lose the site root and get forward slashes. For example,
                // root C:\Site\ and file C:\Site\Themes\Blue\Views\Widgets\Banner\Wide.cshtml give
                // ~/Themes/Blue/Views/Widgets/Banner/Wide.cshtml.
                widgets.Add(new Widget()
                {
                    Name = widgetName,
                    Group = widgetGroup,
                    TemplateName = templateName,
                    HtmlContent = getFileContents(fileName),
                    IsDefault = isDefault,
                    FileLocation = fileName.StartsWith("~") ? fileName : $"~/{fileName.Substring(websiteLocalPath.Length).Replace("\\", "/")}"
                });
            }
        }

        /// <summary>
        /// Carries one discovered widget file from the scanning methods to LoadDataIntoDb. Style
        /// and script keep their empty defaults because nothing here sets them.
        /// </summary>
        internal class Widget
        {
            public string Name { get; set; }
            public string Group { get; set; }
            public string TemplateName { get; set; }
            public string StyleContent { get; set; } = string.Empty;
            public string ScriptContent { get; set; } = string.Empty;
            public string HtmlContent { get; set; } = string.Empty;
            public bool IsDefault { get; set; }
            public string FileLocation { get; set; } = string.Empty;
        }
    }
}
