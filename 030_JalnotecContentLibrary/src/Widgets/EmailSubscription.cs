/*
 * Email subscription form widget. It has three localized text fields, each with an English
 * default: the instructions, the input placeholder and the success message. Its required-email and
 * invalid-email error texts come from `MessageProvider`, are read on first use and are then cached
 * in private fields for the life of the instance.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.ComponentModel;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.Core.Providers;
    using Jalnotec.Data.Entities;

    [DisplayName("Form - Subscribe to Email List")]
    public class EmailSubscription : ContentWidget
    {
        /// <summary>
        /// Null until the matching property is first read.
        /// </summary>
        private string emailIsRequiredErrorMessage;
        private string emailIsInvalidErrorMessage;

        [TextContentField]
        public virtual string Instructions
        {
            get { return this.GetValue<string>("Instructions", "Enter your email address to subscribe to our newsletter", FieldType.Localization); }
            set { this.SetValue("Instructions", value, FieldType.Localization); }
        }

        [TextContentField]
        public virtual string PlaceHolderText
        {
            get { return this.GetValue<string>("PlaceHolderText", "Enter your email address", FieldType.Localization); }
            set { this.SetValue("PlaceHolderText", value, FieldType.Localization); }
        }

        [TextContentField]
        public virtual string SuccessMessage
        {
            get { return this.GetValue<string>("SuccessMessage", "You have been successfully subscribed to our newsletter", FieldType.Localization); }
            set { this.SetValue("SuccessMessage", value, FieldType.Localization); }
        }

        public virtual string EmailIsRequiredErrorMessage => this.emailIsRequiredErrorMessage ?? (this.emailIsRequiredErrorMessage = MessageProvider.Current.EmailSubscription_EmailIsRequiredErrorMessage);

        public virtual string EmailIsInvalidErrorMessage => this.emailIsInvalidErrorMessage ?? (this.emailIsInvalidErrorMessage = MessageProvider.Current.EmailSubscription_EmailIsInvalidErrorMessage);
    }
}
