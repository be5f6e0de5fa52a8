/*
 * Base for validators that parse a request's XML and let a subclass record pass or fail flags. A
 * request is valid only when no false flag was recorded, and any exception while parsing or
 * checking makes it invalid.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml;

    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public abstract class PunchOutMessageFormatValidator
    {
        protected readonly ICollection<bool> ValidationResults = new Collection<bool>();

        protected readonly IXmlHelper XmlHelper;

        protected readonly IArgumentContract ArgumentContract;

        protected PunchOutMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");

            this.XmlHelper = xmlHelper;
        }

        public virtual bool IsValidRequest(string xml)
        {
            try
            {
                // Results are kept on the instance, so they are cleared first or flags from an
                // earlier request would still count.
                this.ValidationResults.Clear();
                this.SetResults(this.XmlHelper.CreateXmlDocument(xml));
                // If the subclass records no flags, the request is valid.
                return !this.ValidationResults.Contains(false);
            }
            catch
            {
                return false;
            }
        }

        protected virtual void AddValidationResult(bool result)
        {
            this.ValidationResults.Add(result);
        }

        protected abstract void SetResults(XmlDocument xmlDocument);
    }
}
