/*
 * Defines the enums and entity for a theme's script, style or view resource, together with static
 * helpers that map between languages, resource types and file extensions. Working content sits in
 * LastEditedContent, and numbered FrontEndResourceVersion rows hold snapshots.
 * ThemeVersionResources links the resource into theme versions. Archiving only sets IsDeleted.
 * RelativePath is not stored; it is worked out from FileLocation, or else from Group, Name and
 * Language through the extension helper.
 */
namespace Jalnotec.Data.Entities
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq.Expressions;
	using System.Text.RegularExpressions;

	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Interfaces;

	public enum FrontEndResourceThemeState
	{
		Active,

		Deactive,

		None
	}

	public enum FrontEndResourceType
	{
		Style,

		Script,

		View
	}

	public enum FrontEndResourceLanguage
	{
		JavaScript,

		TypeScript,

		CSS,

		SCSS,

		DotLiquid,

		TypeScriptDefinition,

		Either,

		Neither
	}

	[Table("FrontEndResource")]
	public class FrontEndResource : EntityBase, IArchivable<FrontEndResource>
	{
		/// <summary>
		/// Defaults to Script to fit the default Language of TypeScript, since
		/// GetResourceTypeForLanguage maps TypeScript to Script.
		/// </summary>
		[NaturalKeyField(Order = 0)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string ResourceType { get; set; } = FrontEndResourceType.Script.ToString();

		[NaturalKeyField(Order = 1)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(200)]
		public virtual string Group { get; set; } = string.Empty;

		[NaturalKeyField(Order = 2)]
		[Required]
		[StringLength(256)]
		public virtual string Name { get; set; }

		public virtual string Alias { get; set; }
		
		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string Language { get; set; } = FrontEndResourceLanguage.TypeScript.ToString();

		[StringLength(256)]
		[Required(AllowEmptyStrings = true)]
		public virtual string FileLocation { get; set; } = string.Empty;
		
		public virtual string Status { get; set; } = FrontEndResourceStatus.Draft.ToString();

		public virtual bool IsFromFileSystem { get; set; }

		public virtual bool IsSystemResource { get; set; }

		[Required(AllowEmptyStrings = true)]
		public virtual string LastEditedContent { get; set; } = string.Empty;

		public virtual int LastEditedVersionNumber { get; set; } = 1;

		public virtual ICollection<FrontEndResourceVersion> Versions { get; set; } = new HashSet<FrontEndResourceVersion>();

		public virtual ICollection<ThemeVersionResource> ThemeVersionResources { get; set; } = new HashSet<ThemeVersionResource>();
		
		[NotMapped]
		public virtual string Comment { get; set; }
		
		public virtual Guid? ClonedFromId { get; set; }
		
		public virtual FrontEndResource ClonedFrom { get; set; }
		
		public virtual DateTimeOffset? LastEditedOn { get; set; }
		
		public virtual Guid? LastEditedById { get; set; }
		
		public virtual AdminUserProfile LastEditedBy { get; set; }

		public virtual bool IsDeleted { get; set; }

		public Theme Theme { get; set; }

		[NaturalKeyField(Order = 3)]
		public Guid? ThemeId { get; set; }

		/// <summary>
		/// Not stored, and the empty setter discards any value assigned, so each read works out the
		/// path afresh from FileLocation, Group, Name and Language.
		/// </summary>
		[NotMapped]
		public string RelativePath
		{
			get
			{
				return this.GetRelativePath(this.FileLocation);
			}
			set
			{
			}
		}

		public void Archive()
		{
			this.IsDeleted = true;
		}

		public Expression<Func<FrontEndResource, bool>> Archived()
		{
			return (o) => o.IsDeleted;
		}

		public void Restore()
		{
			this.IsDeleted = false;
		}

		/// <summary>
		/// JavaScript, TypeScript and TypeScriptDefinition map to Script, and CSS and SCSS map to
		/// Style. DotLiquid, Either, Neither and any other value fall through to View.
		/// </summary>
		public static FrontEndResourceType GetResourceTypeForLanguage(FrontEndResourceLanguage language)
		{
			switch (language)
			{
				case FrontEndResourceLanguage.JavaScript:
				case FrontEndResourceLanguage.TypeScript:
				case FrontEndResourceLanguage.TypeScriptDefinition:
					return FrontEndResourceType.Script;
				case FrontEndResourceLanguage.CSS:
				case FrontEndResourceLanguage.SCSS:
					return FrontEndResourceType.Style;
				default:
					return FrontEndResourceType.View;
			}
		}
		
		/// <summary>
		/// The reverse of GetResourceTypeForLanguage, except that View yields only DotLiquid, so
		/// Either and Neither are never offered for any type.
		/// </summary>
		public static IEnumerable<FrontEndResourceLanguage> GetLanguagesForResourceType(FrontEndResourceType resourceType)
		{
			switch (resourceType)
			{
				case FrontEndResourceType.Script:
					return new[]
					       {
						       FrontEndResourceLanguage.JavaScript,
						       FrontEndResourceLanguage.TypeScript,
						       FrontEndResourceLanguage.TypeScriptDefinition
					       };
				case FrontEndResourceType.Style:
					return new[]
					       {
						       FrontEndResourceLanguage.CSS,
						       FrontEndResourceLanguage.SCSS
					       };
				default:
					return new[]
					       {
						       FrontEndResourceLanguage.DotLiquid
					       };
			}
		}

		/// <summary>
		/// DotLiquid maps to "cshtml" and TypeScriptDefinition to "d.ts". Either, Neither and any
		/// undefined value throw ArgumentOutOfRangeException.
		/// </summary>
		public static string GetExtensionForLanguageType(FrontEndResourceLanguage language)
		{
			switch (language)
			{
				case FrontEndResourceLanguage.JavaScript:
					return "js";
				case FrontEndResourceLanguage.TypeScript:
					return "ts";
				case FrontEndResourceLanguage.CSS:
					return "css";
				case FrontEndResourceLanguage.SCSS:
					return "scss";
				case FrontEndResourceLanguage.DotLiquid:
					return "cshtml";
				case FrontEndResourceLanguage.TypeScriptDefinition:
					return "d.ts";
				default:
					throw new ArgumentOutOfRangeException(nameof(language), language, null);
			}
		}

		/// <summary>
		/// The lazy groups stop at the first "/Themes/" and then skip two more path segments,
		/// capturing the rest. For example, "~/App_Data/Themes/MyTheme/src/scripts/app.ts" captures
		/// "scripts/app.ts". Matching ignores case.
		/// </summary>
		private static readonly Regex FrontEndResourceRelativePathRegex = new Regex(".*?/Themes/.*?/.*?/(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

		/// <summary>
		/// Uses the part of the path after the theme folders if the pattern captures one. Otherwise
		/// it builds Group/Name.extension; for example, Group "site", Name "main" and Language
		/// "TypeScript" give "site/main.ts", and an empty Group gives "/main.ts".
		/// </summary>
		private string GetRelativePath(string path)
		{
			var match = FrontEndResourceRelativePathRegex.Match(path);
			var relativeUrl = match.Success ? match.Groups[1].Value : string.Empty;

			if (relativeUrl.IsBlank())
			{
				// Runs before the Name check, so a Language that is not a member name makes
				// Enum.Parse throw. Either or Neither makes the extension lookup throw, even when
				// Name is blank.
				var extension = GetExtensionForLanguageType((FrontEndResourceLanguage)Enum.Parse(typeof(FrontEndResourceLanguage), this.Language));

				if (!Name.IsBlank())
				{
					return this.Group + "/" + this.Name + "." + extension;
				}
                
                return string.Empty;
			}

            return relativeUrl;
		}
	}
}
