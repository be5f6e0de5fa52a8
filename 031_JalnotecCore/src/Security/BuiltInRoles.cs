/*
 * Holds the built-in role names as public string constants and lists them by reflection, so a
 * constant added here is returned by GetBuiltInRoles with no other change.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Jalnotec.Core.Security
{
	public class BuiltInRoles
	{
		// DONT USE THESE ROLES IN YOUR CODE. THEY ARE INCLUDED ONLY TO SUPPORT BUG FIXING WHICH IS WHY THEY ARE CONST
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
		public const string Administrator = "Administrator";
		public const string Buyer1 = "Buyer1";
		public const string Buyer2 = "Buyer2";
		public const string Buyer3 = "Buyer3";
		public const string Requisitioner = "Requisitioner";

		public static List<string> GetBuiltInRoles()
		{
			var result = new List<string>();

			BuiltInRoles builtInRoles = new BuiltInRoles();
			// GetFields() returns the public fields, here the 16 constants; each one must be a
			// string, because a public field of any other type would make the cast below throw.
			foreach (FieldInfo fieldInfo in typeof(BuiltInRoles).GetFields())
			{
				// The instance argument is ignored because constants are static; GetValue returns
				// each constant's text, such as "Buyer1".
				result.Add(((string)fieldInfo.GetValue(builtInRoles)));
			}

			return result;
		}

		public BuiltInRoles()
		{
		}
	}
}
