/*
 * Serves the admin translation data as one JSON object: the labels from the translation repository
 * plus the debug-mode flag and language code from the translation settings.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Web.Mvc;

    using Jalnotec.Admin.Localization;
    using Jalnotec.Admin.SystemSettings;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Mvc;

    [DependencyName("Admin:Translations")]
    public class TranslationsController : Controller
    {
        private readonly IAdminTranslationRepository adminTranslationRepository;
        private readonly AdminTranslationSettings adminTranslationSettings;
        public TranslationsController(IAdminTranslationRepository adminTranslationRepository, AdminTranslationSettings adminTranslationSettings)
        {
            this.adminTranslationRepository = adminTranslationRepository;
            this.adminTranslationSettings = adminTranslationSettings;
        }

        public ActionResult Index()
        {
            // The anonymous object's property names come from the expressions, so the settings
            // appear as EnableDebugMode and LanguageCode beside Labels. AllowGet lets the data be
            // fetched with a plain GET request.
            return new JsonCamelCaseResult(new
            {
                Labels = adminTranslationRepository.GetLabels(),
                adminTranslationSettings.EnableDebugMode,
                adminTranslationSettings.LanguageCode
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
