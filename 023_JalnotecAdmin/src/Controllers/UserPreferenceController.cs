/*
 * Stores and returns named preference values for the signed-in admin user as JSON, with reads,
 * creates (POST), updates (PATCH) and deletes (DELETE). Every lookup is limited to rows whose
 * profile id matches AdminContext's current user, so a name only reaches that user's own
 * preferences. The constructor takes one unit of work from the factory, and all actions share it
 * and its repository; changes are written by UnitOfWork.Save.
 */
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Models;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Admin.Controllers
{
    [DependencyName("Admin:UserPreference")]
    [AdminAuthorization]
    public class UserPreferenceController : Controller
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRepository<AdminUserProfilePreference> UserPreferenceRepository;

        public UserPreferenceController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            UserPreferenceRepository = UnitOfWork.GetRepository<AdminUserProfilePreference>();
        }

        public ActionResult GetPreference(string name)
        {
            var userId = AdminContext.Current.UserProfile.Id;
            // A no-tracking query is enough here because nothing is modified or saved.
            var userPreference = UserPreferenceRepository.GetTableAsNoTracking()
                .FirstOrDefault(pref => pref.AdminUserProfileId == userId && pref.Name == name);

            // A missing preference gives a JSON null body rather than a 404, unlike update and
            // delete.
            if (userPreference == null) return new JsonCamelCaseResult(null, JsonRequestBehavior.AllowGet);
            return new JsonCamelCaseResult(CreateViewModel(userPreference), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CreatePreference(string name, string value)
        {
            var userPreference = UserPreferenceRepository.Create();
            userPreference.Name = name;
            userPreference.Value = value;
            userPreference.AdminUserProfileId = AdminContext.Current.UserProfile.Id;

            UserPreferenceRepository.Insert(userPreference);
            UnitOfWork.Save();

            return Json(CreateViewModel(userPreference));
        }

        [HttpPatch]
        public ActionResult UpdatePreference(string name, string value)
        {
            var userId = AdminContext.Current.UserProfile.Id;
            // GetTable is used instead of the no-tracking variant so that setting Value below is
            // picked up by Save.
            var userPreference = UserPreferenceRepository.GetTable()
                .FirstOrDefault(pref => pref.Name == name && pref.AdminUserProfileId == userId);

            if (userPreference == null) return HttpNotFound();

            userPreference.Value = value;
            UnitOfWork.Save();

            return Json(CreateViewModel(userPreference));
        }

        [HttpDelete]
        public ActionResult DeletePreference(string name)
        {
            var userProfile = AdminContext.Current.UserProfile;
            var userPreference = UserPreferenceRepository.GetTable()
                .FirstOrDefault(pref => pref.Name == name && pref.AdminUserProfileId == userProfile.Id);

            if (userPreference == null) return HttpNotFound();
            
            // The entity is also taken out of the loaded profile's collection, so that in-memory
            // list no longer holds the deleted row.
            userProfile.AdminUserProfilePreferences.Remove(userPreference);
            UserPreferenceRepository.Delete(userPreference);
            UnitOfWork.Save();

            return Json(null);
        }

        private AdminUserProfilePreferenceViewModel CreateViewModel(AdminUserProfilePreference userPreference)
        {
            // Only Name and Value are sent back; the owning profile id stays on the server.
            return new AdminUserProfilePreferenceViewModel { Name = userPreference.Name, Value = userPreference.Value };
        }   
    }
}
