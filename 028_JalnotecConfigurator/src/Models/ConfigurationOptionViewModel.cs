using System.Collections.Generic;
using System.Web.Mvc;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// View data for rendering one option control. Most members only matter for certain values of
	/// Type.
	/// </summary>
	public class ConfigurationOptionViewModel : ConfiguratorPageBase
	{
		/// <summary>
		/// Values: Comment, Combo, Container, Email, File, Hidden, Label, Password, Price, Radio, Select, Table, Text.
		/// Supported: Comment, Combo, Email, File, Hidden, Label, Number, Radio, Select, Table, Text.
		/// Others: Password, Container.
		/// </summary>
		/// <value>
		/// <c>The type.</c>
		/// </value>
		public virtual string Type { get; set; }

		/// <summary>
		/// Name of the option.
		/// </summary>
		public virtual string Name { get; set; }

		/// <summary>
		/// Gets the Description.
		/// </summary>
		/// <value>
		/// The Description.
		/// </value>
		public virtual string Description { get; set; }

		/// <summary>
		/// Input value for the option.
		/// For combo, select and radio this is the selected values[index].  LabelValue contains the displayed text.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public virtual string Value { get; set; }

		/// <summary>
		/// Gets the Label Value.
		/// </summary>
		/// <value>
		/// This value contains the display for combo, select and radio options.  The Value contains the selected value.
		/// </value>
		public virtual string LabelValue { get; set; }

		/// <summary>
		/// Tool tip for controls.
		/// </summary>
		/// <value>
		/// The tool tip.
		/// </value>
		public virtual string ToolTip { get; set; }

		/// <summary>
		/// List of options for combo, radio, select, and table options.
		/// </summary>
		/// <value>
		/// The selection list.
		/// </value>
		public virtual List<SelectListItem> SelectionList { get; set; }

		/// <summary>
		/// Indicates whether the option is visible.
		/// </summary>
		/// <value>
		///   <c>true</c> if [isVisible]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsVisible { get; set; }

		/// <summary>
		/// Indicates whether the option is required.
		/// </summary>
		/// <value>
		///   <c>true</c> if [isRequired]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsRequired { get; set; }

		/// <summary>
		/// Fixed Position: 1-true and the option will use Y and X Position values to dictate its place on the page.
		/// 0 - false and the option will be drawn in order regardless of its X and Y Position.
		/// </summary>
		/// <value>
		///   <c>true</c> if [is fixed position]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsFixedPosition { get; set; }

		/// <summary>
		/// X Position: Only applies if the IsFixedPosition flag is set to true.  Represents the exact value
		/// that will be used to position the left border of an option.
		/// </summary>
		/// <value>
		/// The X position.
		/// </value>
		public virtual int XPosition { get; set; }

		/// <summary>
		/// Y Position: Only applies if the IsFixedPosition flag is set to true.  Represents the exact value
		/// that will be used to position the top border of an option.
		/// </summary>
		/// <value>
		/// The Y position.
		/// </value>
		public virtual int YPosition { get; set; }

		/// <summary>
		/// Height of a container option.  Value can be a pixel or percentage value.
		/// </summary>
		/// <value>
		/// The height.
		/// </value>
		public virtual int Height { get; set; }

		/// <summary>
		/// Width of an option.  Value can be a pixel or percentage value. 
		/// </summary>
		/// <value>
		/// The width.
		/// </value>
		public virtual int Width { get; set; }

		/// <summary>
		/// Text Options
		///
		/// For text options this value is used to indicate the minimum number of text characters required.
		/// </summary>
		/// <value>
		/// The length of the minimum.
		/// </value>
		public virtual int TextMinLength { get; set; }

		/// <summary>
		/// Text Options
		///
		/// For text options this value is used to indicate the maximum number of text characters allowed.
		///  </summary>
		/// <value>
		/// The length of the maximum.
		/// </value>
		public virtual int TextMaxLength { get; set; }

		/// <summary>
		/// Text Options: 'Numeric', 'Alpha', 'All', 'Time', 'Date', 'Time/Date', 'Alpha-numeric', or 'Entry List'.
		///  </summary>
		/// <value>
		/// The type of the character.
		/// </value>
		public virtual string TextCharacterType { get; set; }

		/// <summary>
		///  Text Options
		///
		/// If you select Entry List for the CharacterType attribute, then create a list of valid entries as outlined below.
		/// To force the Valid Entry List to be displayed with a specific view, select 'Selection List' for the PromptWhen
		/// attribute and select either Combo, Radio or Select for the type attribute.
		/// Example 1: *All U.S. Date Format
		/// MM/DD/YY
		/// MM-DD-YY
		/// Example 2: *All U.S. Time Format
		/// HH:MM:SS
		/// Example 3: *Just U.S. Time and Date Formats
		/// MM/DD/YY, HH:MM:SS
		/// Example 4: *Using wildcards
		/// A-B, 10-MM:SS
		/// Note: On valid entries, lists do not refer back to selection list values.
		/// </summary>
		/// <value>
		/// The valid entry list.
		/// </value>
		public virtual string TextValidEntryList { get; set; }

		/// <summary>
		/// Text Options
		///
		/// Indicates whether the textbox has multiple lines.
		/// </summary>
		/// <value>
		///   <c>true</c> if multi line; otherwise, <c>false</c>.
		/// </value>
		public virtual bool TextIsMultiline { get; set; }

		/// <summary>
		/// Number Options
		///
		/// Denotes the minimum number required to be valid. For text options treated as the number of chars that must be present.
		/// </summary>
		/// <value>
		/// The minimum value.
		/// </value>
		public virtual decimal NumberMinValue { get; set; }

		/// <summary>
		/// Number Options
		///
		/// Denotes the maximum number required to be valid. For text options treated as the number of chars that must be present.
		/// </summary>
		/// <value>
		/// The maximum value.
		/// </value>
		public virtual decimal NumberMaxValue { get; set; }

		/// <summary>
		/// Number Options
		///
		/// How many decimals should the number be. Only used to force a certain number of decimals to be displayed. This is a visual only.
		/// </summary>
		/// <value>
		/// The decimals.
		/// </value>
		public virtual decimal NumberDecimals { get; set; }

		/// <summary>
		/// Date Options
		///
		/// Check Range: 1-true. Forces the date to be within a range that is specified in the MaxDaysBack and MaxDaysForward properties.
		///  0-false The date given can be any date.
		/// </summary>
		/// <value>
		///   <c>true</c> if [check range]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool DateCheckRange { get; set; }

		/// <summary>
		/// Date Options
		///
		/// If Check Range is true this indicates how many days in the past the dateis allowed.
		/// </summary>
		/// <value>
		/// The maximum days back.
		/// </value>
		public virtual int DateMaxDaysBack { get; set; }

		/// <summary>
		/// Date Options
		///
		/// If Check Range is true this indicates how many days in the future the date is allowed.
		/// </summary>
		/// <value>
		/// The maximum days forward.
		/// </value>
		public virtual int DateMaxDaysForward { get; set; }

		/// <summary>
		/// Container Options
		///
		/// For container options this tells what type of file to retrieve.
		/// Here is a list of defined types:CFG, CFC, ITF, HTML, HTM... Custom development is required for constructing new container files.
		///  </summary>
		/// <value>
		/// The type of the container file.
		/// </value>
		public virtual string ContainerFileType { get; set; }

		/// <summary>
		/// Container Options
		///
		/// A string used to identify the file location.
		/// </summary>
		/// <value>
		/// The container file location.
		/// </value>
		public virtual string ContainerFileLocation { get; set; }

		/// <summary>
		/// Radio Options
		///
		/// How the radio buttons should be drawn.
		/// </summary>
		/// <value>
		/// The radio button orientation.
		/// </value>
		public virtual string RadioButtonOrientation { get; set; }

		/// <summary>
		/// Combo Options
		///
		/// Use drop down to select multiple combo options.
		/// </summary>
		/// <value>
		///   <c>true</c> if [combo multi select]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool ComboMultiSelect { get; set; }

		/// <summary>
		/// Sets the subconfiguration partnumber.
		/// </summary>
		/// <value>
		/// The subconfiguration partnumber.
		/// </value>
		public virtual string SubconfigurationPartNumber { get; set; }

		/// <summary>
		/// Script to determine when the user option should be prompted.
		/// </summary>
		/// <value>
		/// The script prompt when.
		/// </value>
		public virtual string ScriptPromptWhen { get; set; }

		/// <summary>
		/// Script to initialize a user option.
		/// </summary>
		/// <value>
		/// The script on entry.
		/// </value>
		public virtual string ScriptOnEntry { get; set; }

		/// <summary>
		/// Script executed when user leaves the option.
		/// </summary>
		/// <value>
		/// The script on leave.
		/// </value>
		public virtual string ScriptOnLeave { get; set; }
	}
}
