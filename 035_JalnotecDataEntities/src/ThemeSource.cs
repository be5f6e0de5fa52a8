/*
 * Describes where a theme's files are fetched from, with the branch, credentials and last commit
 * hash. It also records when changes were last checked, with the result as text, and when the
 * source was last updated. Themes lists the themes that come from this source.
 * GetThemeSourceLocation picks a local folder for the checkout.
 */
namespace Jalnotec.Data.Entities
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;

	[Table("ThemeSource")]
	public class ThemeSource : EntityBase
	{
		public enum CheckedStatus
		{
			Unknown = 0,
			Success = 1,
			Failure = 2,
			NoChanges = 3
		}

		public string Name { get; set; } = string.Empty;

		public string Url { get; set; } = string.Empty;

		public string Username { get; set; } = string.Empty;

		public string Password { get; set; } = string.Empty;

		public string Branch { get; set; } = string.Empty;

		public string LastCommitHash { get; set; } = string.Empty;

		public DateTimeOffset? LastCheckedForChangesOn { get; set; }

		public string LastCheckedForChangesStatus { get; set; } = string.Empty;

		public DateTimeOffset? LastUpdatedOn { get; set; }
		
		public bool IsSystemThemeSource { get; set; }

		public virtual ICollection<Theme> Themes { get; set; } = new HashSet<Theme>();

		/// <summary>
		/// The folder name is Md5Hash applied to the machine name, Url and Branch joined together.
		/// Each server and each branch therefore gets its own folder, and changing Url or Branch
		/// points to a new folder.
		/// </summary>
		public virtual string GetThemeSourceLocation()
		{
			return $"~/App_Data/ThemeSources/{(Environment.MachineName + Url + Branch).Md5Hash()}";
		}
	}
}
