/*
 * Contact form widget. It stores a localized success message, the list of recipient addresses and
 * the list of topics a visitor can choose from. Both lists are required, and each address must
 * match the e-mail regex on the `ListContentField` attribute. Validation error texts come from
 * `MessageProvider` and are cached on the instance after their first read.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.Core.Providers;
    using Jalnotec.Data.Entities;

    [DisplayName("Form - Contact Us")]
    public class ContactUsForm : ContentWidget
    {
        /// <summary>
        /// Backing caches for the error message properties; null until first read.
        /// </summary>
        private string emailIsInvalidErrorMessage;
        private string emailIsRequiredErrorMessage;
        private string messageIsRequiredErrorMessage;
        private string topicIsRequiredErrorMessage;

        [RichTextContentField(IsRequired = true)]
        public virtual string SuccessMessage
        {
            get { return this.GetValue<string>("SuccessMessage", "<p>Your message has been sent.</p>", FieldType.Localization); }
            set { this.SetValue("SuccessMessage", value, FieldType.Localization); }
        }

        [ListContentField(DisplayName = "Send Email To", IsRequired = true, RegExValidation = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", InvalidRegExMessage = "Invalid Email Address")]
        public virtual List<string> EmailTo
        {
            get { return this.GetValue<List<string>>("EmailTo", new List<string>(), FieldType.Localization); }
            set { this.SetValue("EmailTo", value, FieldType.Localization); }
        }

        /// <summary>
        /// Joins recipients with commas and no spaces, so ["one", "two"] becomes "one,two"; an
        /// empty list gives an empty string.
        /// </summary>
        public virtual string EmailToValue => string.Join(",", this.EmailTo.ToArray());

        [ListContentField(DisplayName = "Available Topics", IsRequired = true)]
        public virtual List<string> Topics
        {
            get { return this.GetValue<List<string>>("Topics", new List<string>(), FieldType.Localization); }
            set { this.SetValue("Topics", value, FieldType.Localization); }
        }

        /// <summary>
        /// Lazy caching: the `??=`-style assignment reads `MessageProvider` once, and later reads
        /// return the stored text. The three message properties below follow the same pattern.
        /// </summary>
        public virtual string EmailIsInvalidErrorMessage => this.emailIsInvalidErrorMessage ?? (this.emailIsInvalidErrorMessage = MessageProvider.Current.ContactUsForm_EmailIsInvalidErrorMessage);

        public virtual string EmailIsRequiredErrorMessage => this.emailIsRequiredErrorMessage ?? (this.emailIsRequiredErrorMessage = MessageProvider.Current.ContactUsForm_EmailIsRequiredErrorMessage);

        /// <summary>
        /// Same pattern as the `RegExValidation` on `EmailTo`; a change to one should be matched in
        /// the other.
        /// </summary>
        public virtual string EmailAddressRegexPattern => @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";

        public virtual string MessageIsRequiredErrorMessage => this.messageIsRequiredErrorMessage ?? (this.messageIsRequiredErrorMessage = MessageProvider.Current.ContactUsForm_MessageIsRequiredErrorMessage);

        public virtual string TopicIsRequiredErrorMessage => this.topicIsRequiredErrorMessage ?? (this.topicIsRequiredErrorMessage = MessageProvider.Current.ContactUsForm_TopicIsRequiredErrorMessage);
    }
}
