/*
 * Builds the admin main menu for the current user from a JSON resource embedded in this assembly.
 * An Extensions entry is added from a JSON resource in the web application's assembly when that
 * resource holds items. Items the user may not see are then pruned recursively: only items
 * AllowMenuItem accepts are kept, and only kept items have their submenus filtered. Items linking
 * to "data/" forms are checked against the form repository, the LogSource setting, PII rights,
 * active headless websites and the form's entity definition. Other items are checked against their
 * comma-separated AllowedRoles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Providers
{
    public class MainMenuProvider : IMainMenuProvider, Core.Interfaces.Dependency.IDependency
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        protected readonly FormBuilder.IFormRepository FormRepository;
        protected readonly Core.Interfaces.Data.IUnitOfWork UnitOfWork;

        public MainMenuProvider(IEntityDefinitionProvider entityDefinitionProvider, FormBuilder.IFormRepository formRepository, Core.Interfaces.Data.IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
            this.FormRepository = formRepository;
            // The unit of work is obtained once here and reused for every website lookup this
            // instance makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public IEnumerable<FormBuilder.Layout.MainMenuItem> GetMainMenu()
        {
            // A missing resource gives a null stream, on which the StreamReader constructor throws
            // ArgumentNullException.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Jalnotec.Admin.FormBuilder.Layout.MainMenu.json"))
            using (var reader = new StreamReader(stream))
            {
                var baseMenu = Newtonsoft.Json.JsonConvert.DeserializeObject<List<FormBuilder.Layout.MainMenuItem>>(reader.ReadToEnd());
                if (AdminContext.Current.UserProfile == null)
                {
                    throw new InvalidOperationException("The main menu should never be generated unless it is in the context of a user.");
                }

                FormBuilder.Layout.MainMenuItem extensions = new FormBuilder.Layout.MainMenuItem
                {
                    Text = "Extensions",
                    IconClass = "icon-extensions",
                    SubmenuItems = GetExtensions()?.ToArray()
                };
                // Extensions is appended only when it has items, so it follows the base items and
                // is filtered like them.
                if (extensions.SubmenuItems != null && extensions.SubmenuItems.Any())
                {
                    baseMenu.Add(extensions);
                }

                return this.FilterMenu(baseMenu.ToArray());
            }
        }

        /// <summary>
        /// Walks up past types in the ASP namespace, which ASP.NET generates for the application
        /// class, and returns the assembly of the first other type.
        /// </summary>
        private static Assembly GetWebEntryAssembly()
        {
            if (HttpContext.Current?.ApplicationInstance == null)
            {
                return null;
            }

            var type = HttpContext.Current.ApplicationInstance.GetType();
            while (type != null && type.Namespace == "ASP")
            {
                type = type.BaseType;
            }

            return type?.Assembly;
        }

        private List<FormBuilder.Layout.MainMenuItem> GetExtensions()
        {
            Assembly webAssembly = GetWebEntryAssembly();
            if (webAssembly == null)
            {
                return null;
            }
            
            // Takes the first resource whose lowercased name ends with
            // adminconsolemenuextensions.json.
            string adminMenuExtensionsName = webAssembly.GetManifestResourceNames().FirstOrDefault(r => r.ToLower().EndsWith("adminconsolemenuextensions.json"));
            if (adminMenuExtensionsName.IsBlank())
            {
                LogHelper.For(this).Debug("There was no EmbeddedResource found for AdminMenuExtensions.json in the web project. If you'd like to add extensions to the admin menu include one as an embedded resource.");
                return null;
            }

            using (var stream = webAssembly.GetManifestResourceStream(adminMenuExtensionsName))
            {
                if (stream == null)
                {
                    return null;
                }

                using (var sr = new StreamReader(stream))
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<List<FormBuilder.Layout.MainMenuItem>>(sr.ReadToEnd());
                }
            }
        }

        /// <summary>
        /// A null submenu stays null. A denied item is dropped along with its submenu, while an
        /// allowed parent whose children are all denied stays with an empty array.
        /// </summary>
        private FormBuilder.Layout.MainMenuItem[] FilterMenu(FormBuilder.Layout.MainMenuItem[] menuItems)
        {
            if (menuItems == null)
            {
                return null;
            }

            List<FormBuilder.Layout.MainMenuItem> result = new List<FormBuilder.Layout.MainMenuItem>();
            foreach (FormBuilder.Layout.MainMenuItem mainMenuItem in menuItems)
            {
                if (this.AllowMenuItem(mainMenuItem))
                {
                    result.Add(mainMenuItem);
                    mainMenuItem.SubmenuItems = this.FilterMenu(mainMenuItem.SubmenuItems);
                }
            }

            return result.ToArray();
        }

        private bool AllowMenuItem(FormBuilder.Layout.MainMenuItem mainMenuItem)
        {
            // Example: Href "data/products?page=1" yields form name "products".
            if (mainMenuItem.Href != null && mainMenuItem.Href.StartsWith("data/"))
            {
                string formName = mainMenuItem.Href.Replace("data/", string.Empty);
                if (formName.IndexOf("?") > 0)
                {
                    formName = formName.Substring(0, formName.IndexOf("?"));
                }

                var form = FormRepository.GetByName(formName);
                if (form == null)
                {
                    // An unknown form throws instead of hiding the item, which aborts building the
                    // whole menu.
                    throw new InvalidOperationException("No Form found for the name " + formName);
                }

                string publicLogSource = AppSettingProvider.Current["LogSource"];
                // Exactly one log form survives: "elasticsearch" (any case) hides applicationLogs,
                // and any other LogSource value hides applicationEsLogs.
                if ((formName == "applicationLogs" && publicLogSource.EqualsIgnoreCase("elasticsearch"))
                    || (formName == "applicationEsLogs" && !publicLogSource.EqualsIgnoreCase("elasticsearch")))
                {
                    return false;
                }

                if ((formName == "userProfiles" || formName == "emailLists") && !AdminContext.Current.CanUserSeePiiData())
                {
                    return false;
                }

                // Experiments appear only when at least one headless website is active.
                if (formName == "experiments")
                {
                    var hasWebsite = UnitOfWork.GetRepository<Website>()
                        .GetTable()
                        .Where(website => website.CmsType == CmsType.Headless.ToString())
                        .Any(website => website.IsActive);
                    if (!hasWebsite)
                    {
                        return false;
                    }
                }               
                
                // For data items, the entity definition's hidden flag for the current user
                // decides, and AllowedRoles is not consulted.
                return !this.EntityDefinitionProvider.GetByName(form.EntityDefinitionName, AdminContext.Current.UserProfile.UserName).IsHidden;
            }

            if (!mainMenuItem.AllowedRoles.IsBlank())
            {
                // Example: "Admin,Editor" shows the item to a user in either role; names are not
                // trimmed, so "Admin, Editor" tests " Editor".
                return mainMenuItem.AllowedRoles.Split(new[] { ',' }).Any(role => AdminContext.Current.IsUserInRole(role));
            }

            return true;
        }
    }
}
