namespace Jalnotec.Common.Attributes
{
	using System;

	/// <summary>
	/// On an enum value: only users in one of the roles may see or pick it (see EnumModelProvider).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumAuthorizeAttribute : Attribute
	{
		public string[] AllowedRoles { get; set; }
	}
}
