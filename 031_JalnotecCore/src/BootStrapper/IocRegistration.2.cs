using System;
namespace Jalnotec.Core.BootStrapper
{
	/// <summary>
	/// One mapping: FromType resolves to ToType, with an optional registration name.
	/// </summary>
	public class IocRegistration
	{
		public Type FromType { get; set; }
		public Type ToType { get; set; }
		public string RegistrationName { get; set; }
	}
}
