/*
 * Defines the built-in role names as public string constants and lists them through reflection.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Jalnotec.Core.Security
{
    public class BuiltInRoles
    {
        public const string BRARETIA_System = "BRARETIA_System";
        public const string BRARETIA_Implementer = "BRARETIA_Implementer";
        public const string BRARETIA_Admin = "BRARETIA_Admin";
        public const string BRARETIA_Reporting = "BRARETIA_Reporting";
        public const string BRARETIA_User = "BRARETIA_User";
        public const string BRARETIA_Integration = "BRARETIA_Integration";
        public const string BRARETIA_ContentEditor = "BRARETIA_ContentEditor";
        public const string BRARETIA_ContentApprover = "BRARETIA_ContentApprover";
        public const string BRARETIA_ContentAdmin = "BRARETIA_ContentAdmin";
        public const string BRARETIA_FrontEndDev = "BRARETIA_FrontEndDev";
        public const string BRARETIA_StoreFrontApi = "BRARETIA_StoreFrontApi";

        public const string CMS_ContentEditor = "CMS_ContentEditor";
        public const string CMS_ContentDeveloper = "CMS_ContentDeveloper";
        public const string CMS_SiteEditor = "CMS_SiteEditor";
        public const string CMS_Publisher = "CMS_Publisher";
        public const string CMS_SystemAdmin = "CMS_SystemAdmin";

        public const string Administrator = "Administrator";
        public const string Buyer1 = "Buyer1";
        public const string Buyer2 = "Buyer2";
        public const string Buyer3 = "Buyer3";
        public const string Requisitioner = "Requisitioner";

        public const string VMI_Admin = "VMI_Admin";
        public const string VMI_User = "VMI_User";

        /// <summary>
        /// Returns the value of every public field found by reflection, which here are the 23
        /// constants. GetFields without binding flags includes public static fields, and constants
        /// are static literal fields. A new public string constant is therefore picked up with no
        /// change here. The list follows the order reflection returns, and a public field of
        /// another type would make the cast fail.
        /// </summary>
        public static List<string> GetBuiltInRoles()
        {
            var roles = new List<string>();

            // GetValue ignores the instance argument for static fields.
            var builtInRoles = new BuiltInRoles();
            var builtInRolesType = typeof(BuiltInRoles);
            var fields = builtInRolesType.GetFields();
            foreach (var field in fields)
            {
                roles.Add((string)field.GetValue(builtInRoles));
            }

            return roles;
        }
    }
}
