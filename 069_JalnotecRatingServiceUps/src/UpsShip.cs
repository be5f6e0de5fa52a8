/*
 * Builds XML requests for the UPS rating, tracking and address-validation services, posts them
 * over HTTPS and turns the XML replies into DataSets. Each public call writes an access block
 * holding the credentials, then the service request, and sends both in one body to the test or
 * live endpoint fixed in the constructor. A matching parser reads the reply. Each parser records
 * the reply's status code and description in per-service status properties, and any exception
 * resets that status to 0 with the exception message. Rating failures are always rethrown.
 * Tracking and address-validation parse failures are absorbed, and the caller gets back an empty
 * or partly filled DataSet.
 */
namespace Jalnotec.RatingService.Ups
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Xml;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;

    /// <summary>
    /// The status properties hold the outcome of the latest call of each kind, so on a shared
    /// instance they describe only the most recent request. Most members are protected virtual,
    /// which lets a derived class replace the transport, logging or parsing steps.
    /// </summary>
    public class UpsShip
    {
        #region Constants

        /// <summary>
        /// Each service has a test-host URL and a live-host URL. The constructor copies one set
        /// into the URL properties.
        /// </summary>
        private const string UpsAddressValidationTestUrl = "https://wwwcie.ups.com/ups.app/xml/AV";
        private const string UpsAddressValidationLiveUrl = "https://www.ups.com/ups.app/xml/AV";
        private const string UpsTrackingTestUrl = "https://wwwcie.ups.com/ups.app/xml/Track";
        private const string UpsTrackingLiveUrl = "https://www.ups.com/ups.app/xml/Track";
        private const string UpsRatesAndServiceTestUrl = "https://wwwcie.ups.com/ups.app/xml/Rate";
        private const string UpsRatesAndServiceLiveUrl = "https://www.ups.com/ups.app/xml/Rate";

        #endregion

        #region Instance variables

        /// <summary>
        /// UpsSettings is read only for the logging switch, and ShippingGeneralSettings only for
        /// the choice between imperial and metric units.
        /// </summary>
        protected readonly UpsSettings UpsSettings;
        protected readonly ShippingGeneralSettings ShippingGeneralSettings;

        #endregion

        #region Constructor

        public UpsShip(string upsAccessKey, string upsUserName, string upsPassword, bool upsTestMode, ShippingGeneralSettings shippingGeneralSettings, UpsSettings upsSettings)
        {
            this.ShippingGeneralSettings = shippingGeneralSettings;
            this.UpsSettings = upsSettings;
            this.UpsAccessKey = upsAccessKey;
            this.UpsUserName = upsUserName;
            this.UpsPassword = upsPassword;
            this.UpsTestMode = upsTestMode;

            // Endpoints are chosen once, here. Changing UpsTestMode after construction does not
            // switch the URLs, because tracking and rating have no setter and the
            // address-validation setter is private.
            if (this.UpsTestMode)
            {
                this.UpsAddressValidationUrl = UpsAddressValidationTestUrl;
                this.UpsTrackingUrl = UpsTrackingTestUrl;
                this.UpsRatesAndServiceUrl = UpsRatesAndServiceTestUrl;
            }
            else
            {
                this.UpsAddressValidationUrl = UpsAddressValidationLiveUrl;
                this.UpsTrackingUrl = UpsTrackingLiveUrl;
                this.UpsRatesAndServiceUrl = UpsRatesAndServiceLiveUrl;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The credentials are read again on each call, so a new value set after construction is
        /// used by the next request. They are copied into the access block as given.
        /// </summary>
        public string UpsAccessKey { get; set; }
        public string UpsUserName { get; set; }
        public string UpsPassword { get; set; }
        public bool UpsTestMode { get; set; }
        public string UpsAddressValidationUrl { get; private set; }
        public string UpsTrackingUrl { get; }
        public string UpsRatesAndServiceUrl { get; }
        /// <summary>
        /// Each status number takes the ResponseStatusCode from the reply, where 1 means success,
        /// or 0 after an exception. Each description starts empty and holds either the reply's text
        /// or the exception message.
        /// </summary>
        public int UpsAddressValidationStatus { get; private set; }
        public string UpsAddressValidationStatusDescription { get; private set; } = string.Empty;
        public int UpsTrackingStatus { get; private set; }
        public string UpsTrackingStatusDescription { get; private set; } = string.Empty;
        public int UpsRatesAndServiceStatus { get; private set; }
        public string UpsRatesAndServiceStatusDescription { get; private set; } = string.Empty;

        #endregion

        #region Public functions

        /// <summary>
        /// Validates its inputs, builds the rating request for all packages, logs it, sends it to
        /// the rating URL and parses the reply. The result has a Services table whose DefaultView
        /// is sorted cheapest first.
        /// </summary>
        public virtual DataSet GetRatesAndService(IList<Package> packages, UpsShipAddress shipAddress, bool isWholesale)
        {
            try
            {
                // All three credentials must be non-blank. Otherwise the method throws before any
                // network call, and the catch below records the message with status 0.
                if (this.UpsAccessKey.IsBlank() || this.UpsUserName.IsBlank() || this.UpsPassword.IsBlank())
                {
                    throw new Exception("The AccessKey, UserName and Password for UPS rating are all required.  One or more of them is currently blank.");
                }

                // Only the shipper postal code is checked here. Other address fields may be blank
                // and are sent as empty elements.
                if (shipAddress.ShipperPostalCode.IsBlank())
                {
                    throw new Exception("UPS rating depends on there being a company defined.  This company should have the address information for where the package will be shipped from.  It is currently missing a zip code.");
                }

                // The body is two XML documents back to back: the access request, then the rating
                // request, each with its own declaration. A single XmlDocument cannot hold that,
                // so the body is built as text.
                string xmlRequest = "<?xml version='1.0'?> \n" +
                    "<AccessRequest xml:lang='en-US'>\n" +
                    " <AccessLicenseNumber>" + this.UpsAccessKey + "</AccessLicenseNumber>\n" +
                    " <UserId>" + this.UpsUserName + "</UserId>\n" +
                    " <Password>" + this.UpsPassword + "</Password>\n" +
                    "</AccessRequest>\n" +
                    "<?xml version='1.0'?>\n" +
                    "<RatingServiceSelectionRequest xml:lang='en-US'>\n" +
                    " <Request>\n" +
                    " <TransactionReference>\n" +
                    " <CustomerContext>Customer Data</CustomerContext>\n" +
                    " <XpciVersion>1.0001</XpciVersion>\n" +
                    " </TransactionReference>\n" +
                    " <RequestAction>Rate</RequestAction>\n" +
                    " <RequestOption>Shop</RequestOption>\n" +
                    " </Request>\n" +
                    " <PickupType>\n" +
                    " <Code>01</Code>\n" +
                    " </PickupType>\n" +
                    " <CustomerClassification>\n";

                // Wholesale callers send customer classification 01; every other caller sends 04.
                if (isWholesale)
                {
                    xmlRequest += " <Code>01</Code>\n";
                }
                else
                {
                    xmlRequest += " <Code>04</Code>\n";
                }

                xmlRequest += " </CustomerClassification>\n" +
                    " <Shipment>\n" +
                    " <Shipper>\n" +
                    " <Name>" + SecurityElement.Escape(shipAddress.ShipperName) + "</Name>\n" +
                    " <Address>\n" +
                    " <AddressLine1>" + SecurityElement.Escape(shipAddress.ShipperAddress) + "</AddressLine1>\n" +
                    " <City>" + SecurityElement.Escape(shipAddress.ShipperCity) + "</City>\n" +
                    " <StateProvinceCode>" + SecurityElement.Escape(shipAddress.ShipperStateProvinceCode) + "</StateProvinceCode>\n" +
                    " <PostalCode>" + SecurityElement.Escape(shipAddress.ShipperPostalCode) + "</PostalCode>\n";
                // A shipper country of "CAN", matched in any case, is sent as "CA". The new value
                // is written back into the caller's UpsShipAddress. All other codes go out
                // unchanged.
                if (shipAddress.ShipperCountryCode.ToUpper() == "CAN")
                {
                    shipAddress.ShipperCountryCode = "CA";
                }

                xmlRequest += " <CountryCode>" + SecurityElement.Escape(shipAddress.ShipperCountryCode) + "</CountryCode>\n" +
                    " </Address>\n" +
                    " </Shipper>\n" +
                    " <ShipTo>\n" +
                    " <Name>" + SecurityElement.Escape(shipAddress.ShipToName) + "</Name>\n" +
                    " <Address>\n" +
                    " <AddressLine1>" + SecurityElement.Escape(shipAddress.ShipToAddress) + "</AddressLine1>\n" +
                    " <City>" + SecurityElement.Escape(shipAddress.ShipToCity) + "</City>\n" +
                    " <StateProvinceCode>" + SecurityElement.Escape(shipAddress.ShipToStateProvinceCode) + "</StateProvinceCode>\n" +
                    " <PostalCode>" + SecurityElement.Escape(shipAddress.ShipToPostalCode) + "</PostalCode>\n";
                // The same "CAN" to "CA" rewrite is applied to the ship-to country, and it also
                // changes the caller's object.
                if (shipAddress.ShipToCountryCode.ToUpper() == "CAN")
                {
                    shipAddress.ShipToCountryCode = "CA";
                }

                xmlRequest += " <CountryCode>" + SecurityElement.Escape(shipAddress.ShipToCountryCode) + "</CountryCode>\n";
                // The indicator is an empty element, so its presence alone marks the destination
                // as residential.
                if (shipAddress.ShipToIsResidentialAddress)
                {
                    xmlRequest += " <ResidentialAddressIndicator></ResidentialAddressIndicator>\n";
                }

                xmlRequest += " </Address>\n" +
                    " </ShipTo>\n";

                // The ShipFrom block is sent only when every character of its postal code is
                // numeric. An alphanumeric code such as "A1B 2C3" leaves it out. An empty string
                // also passes, because All is true for no characters.
                if (this.IsNumeric(shipAddress.ShipFromPostalCode))
                {
                    xmlRequest += " <ShipFrom>\n" +
                        " <Name>" + SecurityElement.Escape(shipAddress.ShipFromName) + "</Name>\n" +
                        " <Address>\n" +
                        " <AddressLine1>" + SecurityElement.Escape(shipAddress.ShipFromAddress) + "</AddressLine1>\n" +
                        " <City>" + SecurityElement.Escape(shipAddress.ShipFromCity) + "</City>\n" +
                        " <StateProvinceCode>" + SecurityElement.Escape(shipAddress.ShipFromStateProvinceCode) + "</StateProvinceCode>\n" +
                        " <PostalCode>" + SecurityElement.Escape(shipAddress.ShipFromPostalCode) + "</PostalCode>\n";
                    // The same "CAN" to "CA" rewrite, done only when ShipFrom is included.
                    if (shipAddress.ShipFromCountryCode.ToUpper() == "CAN")
                    {
                        shipAddress.ShipFromCountryCode = "CA";
                    }

                    xmlRequest += " <CountryCode>" + SecurityElement.Escape(shipAddress.ShipFromCountryCode) + "</CountryCode>\n" +
                        " </Address>\n" +
                        " </ShipFrom>\n";
                }

                // One setting picks the units for every package. Imperial sends inches and pounds
                // as stored. Metric converts them through ParseDimension and ParseWeight.
                bool isImperial = this.ShippingGeneralSettings.RatingServiceImperialUnits;
                string unitOfMeasurement = isImperial ? "IN" : "CM";
                string weightOfMeasurement = isImperial ? "LBS" : "KGS";

                foreach (Package package in packages)
                {
                    // A package weight of exactly 0 stops the whole request. The catch below
                    // records the message and rethrows it.
                    if (package.Weight == 0)
                    {
                        throw new Exception("One of the packages in the shipment had a weight of 0.  This shipment cannot be rated by UPS.  The cause of this is a product without a weight.  We may want to at some point default the package weight to a weight specified by an SystemSetting if it comes in as 0 so that UPS can still rate it.");
                    }

                    // Dimensions are rounded to whole numbers with "n0" in the current culture.
                    // For example, a metric 10 in length becomes 25.4 and is sent as "25". Weight
                    // is not formatted, so a metric 10 lb gives 4.5454… with full decimal
                    // precision.
                    xmlRequest += " <Package>\n" +
                        " <PackagingType>\n" +
                        " <Code>" + package.Type + "</Code>\n" +
                        " </PackagingType>\n" +
                        " <Dimensions>\n" +
                        " <UnitOfMeasurement>\n" +
                        " <Code>" + unitOfMeasurement + "</Code>\n" +
                        " </UnitOfMeasurement>\n" +
                        " <Length>" + this.ParseDimension(package.Length, isImperial).ToString("n0") + "</Length>\n" +
                        " <Width>" + this.ParseDimension(package.Width, isImperial).ToString("n0") + "</Width>\n" +
                        " <Height>" + this.ParseDimension(package.Height, isImperial).ToString("n0") + "</Height>\n" +
                        " </Dimensions>\n" +
                        " <PackageWeight>\n" +
                        " <UnitOfMeasurement>\n" +
                        " <Code>" + weightOfMeasurement + "</Code>\n" +
                        " </UnitOfMeasurement>\n" +
                        " <Weight>" + this.ParseWeight(package.Weight, isImperial) + "</Weight>\n" +
                        " </PackageWeight>\n" +
                        " </Package>\n";
                }

                xmlRequest += " </Shipment>\n" +
                    "</RatingServiceSelectionRequest>\n";

                // The logged copy masks the password and access key by text replacement, and only
                // when logging is enabled. Each log call replaces the previous file of the same
                // name.
                this.LogXml(
                    xmlRequest
                        .Replace("<Password>" + this.UpsPassword + "</Password>", "<Password>********</Password>")
                        .Replace("<AccessLicenseNumber>" + this.UpsAccessKey + "</AccessLicenseNumber>", "<AccessLicenseNumber>********</AccessLicenseNumber>"),
                    "upsshiprequest");

                // The one-argument overload posts to the rating URL. HTTP or network errors
                // surface here as exceptions.
                string xmlResponse = this.SendRatingRequest(xmlRequest);

                this.LogXml(xmlResponse, "upsshipresponse");

                // The parser throws when UPS reports a failure, so that case also reaches the
                // catch below.
                return this.ParseRatesAndServiceXml(xmlResponse);
            }
            catch (Exception exception)
            {
                // The status code already read from the reply is replaced by 0 here. The exception
                // is rethrown with its stack intact.
                this.UpsRatesAndServiceStatus = 0;
                this.UpsRatesAndServiceStatusDescription = exception.Message;

                throw;
            }
        }

        /// <summary>
        /// Sends a track request through WebClient rather than SendRatingRequest, so it is neither
        /// logged nor affected by the connection settings made there. The tracking number is
        /// upper-cased and escaped.
        /// </summary>
        public virtual DataSet TrackShipment(string trackingNumber)
        {
            try
            {
                StringBuilder xmlRequestBuilder = new StringBuilder();
                xmlRequestBuilder.Append("<?xml version='1.0'?>\n");
                xmlRequestBuilder.Append("<AccessRequest xml:lang='en-US'>\n");
                xmlRequestBuilder.Append(" <AccessLicenseNumber>" + this.UpsAccessKey + "</AccessLicenseNumber>\n");
                xmlRequestBuilder.Append(" <UserId>" + this.UpsUserName + "</UserId>\n");
                xmlRequestBuilder.Append(" <Password>" + this.UpsPassword + "</Password>\n");
                xmlRequestBuilder.Append("</AccessRequest>\n");
                xmlRequestBuilder.Append("<?xml version='1.0'?>\n");
                xmlRequestBuilder.Append("<TrackRequest xml:lang='en-US'>\n");
                xmlRequestBuilder.Append(" <Request>\n");
                xmlRequestBuilder.Append(" <TransactionReference>\n");
                xmlRequestBuilder.Append(" <CustomerContext>Customer Data</CustomerContext>\n");
                xmlRequestBuilder.Append(" <XpciVersion>1.0001</XpciVersion>\n");
                xmlRequestBuilder.Append(" </TransactionReference>\n");
                xmlRequestBuilder.Append(" <RequestAction>Track</RequestAction>\n");
                xmlRequestBuilder.Append(" <RequestOption></RequestOption>\n");
                xmlRequestBuilder.Append(" </Request>\n");
                xmlRequestBuilder.Append(" <ShipmentIdentificationNumber>" + SecurityElement.Escape(trackingNumber.ToUpper()) + "</ShipmentIdentificationNumber>\n");
                xmlRequestBuilder.Append("</TrackRequest>\n");

                WebClient webClient = new WebClient();

                // The body is encoded as ASCII and POSTed to the tracking URL. HTTP error statuses
                // throw a WebException, which the catch records as status 0 and rethrows.
                byte[] buffer = webClient.UploadData(this.UpsTrackingUrl, "POST", Encoding.ASCII.GetBytes(xmlRequestBuilder.ToString()));

                // ParseTrackingXml absorbs its own failures, so past this point only transport
                // errors reach the catch.
                return this.ParseTrackingXml(Encoding.ASCII.GetString(buffer));
            }
            catch (Exception exception)
            {
                this.UpsTrackingStatus = 0;
                this.UpsTrackingStatusDescription = exception.Message;

                throw;
            }
        }

        /// <summary>
        /// Sends only city, state and postal code to the address-validation URL through
        /// SendRatingRequest. The request is not logged.
        /// </summary>
        public DataSet ValidateUsAddress(string city, string state, string postalCode)
        {
            try
            {
                string xmlRequest = "<?xml version='1.0'?>\n" +
                    "<AccessRequest xml:lang='en-US'>\n" +
                    " <AccessLicenseNumber>" + this.UpsAccessKey + "</AccessLicenseNumber>\n" +
                    " <UserId>" + this.UpsUserName + "</UserId>\n" +
                    " <Password>" + this.UpsPassword + "</Password>\n" +
                    "</AccessRequest>\n" +
                    "<?xml version='1.0'?>\n" +
                    "<AddressValidationRequest xml:lang='en-US'>\n" +
                    " <Request>\n" +
                    " <TransactionReference>\n" +
                    " <CustomerContext>Customer Data</CustomerContext>\n" +
                    " <XpciVersion>1.0001</XpciVersion>\n" +
                    " </TransactionReference>\n" +
                    " <RequestAction>AV</RequestAction>\n" +
                    " </Request>\n" +
                    " <Address>\n" +
                    " <City>" + SecurityElement.Escape(city) + "</City>\n" +
                    " <StateProvinceCode>" + SecurityElement.Escape(state) + "</StateProvinceCode>\n" +
                    " <PostalCode>" + SecurityElement.Escape(postalCode) + "</PostalCode>\n" +
                    " </Address>\n" +
                    "</AddressValidationRequest>\n";

                string xmlResponse = this.SendRatingRequest(xmlRequest, this.UpsAddressValidationUrl);

                return this.ParseAddressXml(xmlResponse);
            }
            catch (Exception exception)
            {
                this.UpsAddressValidationStatus = 0;
                this.UpsAddressValidationStatusDescription = exception.Message;

                throw;
            }
        }

        /// <summary>
        /// Always returns a DataSet with a ShipTo table and an Activity table. On a failure status
        /// or a parse error those tables stay empty or hold only the rows added so far.
        /// </summary>
        protected virtual DataSet ParseTrackingXml(string xmlData)
        {
            DataSet dataset = new DataSet();
            DataTable shipToTable = new DataTable("ShipTo");
            shipToTable.Columns.Add(new DataColumn("Address1", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("Address2", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("City", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("PostalCode", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("CountryCode", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("ServiceType", typeof(string)));
            shipToTable.Columns.Add(new DataColumn("TrackingNumber", typeof(string)));
            dataset.Tables.Add(shipToTable);

            DataTable activityTable = new DataTable("Activity");
            activityTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
            activityTable.Columns.Add(new DataColumn("Location", typeof(string)));
            activityTable.Columns.Add(new DataColumn("Activity", typeof(string)));
            dataset.Tables.Add(activityTable);

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(xmlData);

                XmlNodeList responseNodes = xmlDoc.SelectNodes("TrackResponse/Response");

                // The status comes from the first Response element. If that element or the code is
                // missing, the code throws into the outer catch, which sets status 0.
                this.UpsTrackingStatus = Convert.ToInt32(responseNodes.Item(0).SelectSingleNode("ResponseStatusCode").InnerText);
                if (this.UpsTrackingStatus == 1)
                {
                    this.UpsTrackingStatusDescription = responseNodes.Item(0).SelectSingleNode("ResponseStatusDescription").InnerText;

                    // Only the first Shipment fills the single ShipTo row. Each field has its own
                    // try, so a missing element gives an empty string instead of ending the parse.
                    XmlNodeList shipNodes = xmlDoc.SelectNodes("TrackResponse/Shipment");

                    // parse ShipTo
                    DataRow shipToRow = shipToTable.NewRow();
                    try
                    {
                        shipToRow["Address1"] = shipNodes.Item(0).SelectSingleNode("ShipTo/Address/AddressLine1").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["Address1"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["Address2"] = shipNodes.Item(0).SelectSingleNode("ShipTo/Address/AddressLine2").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["Address2"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["City"] = shipNodes.Item(0).SelectSingleNode("ShipTo/Address/City").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["City"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["PostalCode"] = shipNodes.Item(0).SelectSingleNode("ShipTo/Address/PostalCode").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["PostalCode"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["CountryCode"] = shipNodes.Item(0).SelectSingleNode("ShipTo/Address/CountryCode").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["CountryCode"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["ServiceType"] = shipNodes.Item(0).SelectSingleNode("Service/Description").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["ServiceType"] = string.Empty;
                    }

                    try
                    {
                        shipToRow["TrackingNumber"] = shipNodes.Item(0).SelectSingleNode("ShipmentIdentificationNumber").InnerText;
                    }
                    catch (Exception)
                    {
                        shipToRow["TrackingNumber"] = string.Empty;
                    }

                    shipToTable.Rows.Add(shipToRow);

                    // Activities are collected from every Package under every Shipment, not just
                    // the first shipment.
                    XmlNodeList activityNodes = xmlDoc.SelectNodes("TrackResponse/Shipment/Package/Activity");
                    foreach (XmlNode activityNode in activityNodes)
                    {
                        DataRow activityRow = activityTable.NewRow();

                        // The date and time pieces become "MM/DD/YYYY HH:mm" text, which
                        // Convert.ToDateTime parses in the current culture. A missing Date or Time
                        // element, or text that does not parse, throws into the outer catch:
                        // status becomes 0 and earlier rows are kept.
                        activityRow["Date"] = Convert.ToDateTime(this.MakeDate(activityNode.SelectSingleNode("Date").InnerText) + " " + this.MakeTime(activityNode.SelectSingleNode("Time").InnerText));

                        // Each address piece that is present is appended with a trailing space,
                        // and missing pieces are skipped. A city and state alone give "<City>
                        // <State> ".
                        string location = string.Empty;
                        try
                        {
                            location = activityNode.SelectSingleNode("ActivityLocation/Address/City").InnerText + " ";
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            location += activityNode.SelectSingleNode("ActivityLocation/Address/StateProvinceCode").InnerText + " ";
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            location += activityNode.SelectSingleNode("ActivityLocation/Address/PostalCode").InnerText + " ";
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            location += activityNode.SelectSingleNode("ActivityLocation/Address/CountryCode").InnerText + " ";
                        }
                        catch (Exception)
                        {
                        }
                        activityRow["Location"] = location;

                        try
                        {
                            activityRow["Activity"] = activityNode.SelectSingleNode("Status/StatusType/Description").InnerText;
                        }
                        catch (Exception)
                        {
                            activityRow["Activity"] = string.Empty;
                        }
                        activityTable.Rows.Add(activityRow);
                    }

                    // Only the view is sorted, newest first. The Rows collection keeps document
                    // order.
                    dataset.Tables["Activity"].DefaultView.Sort = "Date DESC";
                }
                else
                {
                    // On any status other than 1, the description comes from the error element and
                    // both tables stay empty.
                    this.UpsTrackingStatusDescription = responseNodes.Item(0).SelectSingleNode("Error/ErrorDescription").InnerText;
                }

                return dataset;
            }
            catch (Exception exception)
            {
                this.UpsTrackingStatus = 0;
                this.UpsTrackingStatusDescription = exception.Message;

                return dataset;
            }
        }

        /// <summary>
        /// Rearranges YYYYMMDD text into MM/DD/YYYY using characters 4–5, the last two characters
        /// and the first four. Blank input, or input shorter than six characters (which makes
        /// Substring throw), returns "01/01/0001".
        /// </summary>
        protected virtual string MakeDate(string dateString)
        {
            if (dateString.Trim() == string.Empty)
            {
                return "01/01/0001";
            }

            try
            {
                return dateString.Substring(4, 2) + "/" + dateString.Substring(dateString.Length - 2, 2) + "/" + dateString.Substring(0, 4);
            }
            catch (Exception)
            {
                return "01/01/0001";
            }
        }

        /// <summary>
        /// Takes characters 0 to 1 and 2 to 3. For a compact HHmmss value such as "143000", this
        /// gives "14:30".
        /// </summary>
        protected virtual string MakeTime(string timeString)
        {
            // Blank input, or input shorter than four characters (which makes Substring throw),
            // falls back to "12:00". Any seconds are dropped.
            if (timeString.Trim() == string.Empty)
            {
                return "12:00";
            }

            try
            {
                return timeString.Substring(0, 2) + ":" + timeString.Substring(2, 2);
            }
            catch (Exception)
            {
                return "12:00";
            }
        }

        /// <summary>
        /// Does nothing unless rating-call logging is on. Otherwise it resolves the storage
        /// provider through DependencyLocator, deletes any existing "DataSet\&lt;name&gt;.dat" and
        /// saves the UTF-8 bytes of the XML, so only the latest copy is kept.
        /// </summary>
        protected virtual void LogXml(string xml, string fileName)
        {
            if (!this.UpsSettings.LogRatingServiceCall)
            {
                return;
            }

            ISystemStorageProvider systemStorageProvider = DependencyLocator.Current.GetInstance<ISystemStorageProvider>();
            string location = "DataSet\\" + fileName + ".dat";
            if (systemStorageProvider.FileExists(location))
            {
                systemStorageProvider.DeleteFile(location);
            }

            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                systemStorageProvider.SaveStream(location, memoryStream, false);
                memoryStream.Close();
            }
        }

        /// <summary>
        /// Used by GetRatesAndService. ValidateUsAddress calls the two-argument form with its own
        /// URL.
        /// </summary>
        protected virtual string SendRatingRequest(string xmlRequest)
        {
            return this.SendRatingRequest(xmlRequest, this.UpsRatesAndServiceUrl);
        }

        protected virtual string SendRatingRequest(string xmlRequest, string url)
        {
            HttpWebResponse response = null;
            StreamReader reader = null;
            Stream stream = null;

            try
            {
                // These are process-wide ServicePointManager settings, reset on every call. They
                // affect every HttpWebRequest in the application and replace any certificate
                // callback set elsewhere. MaxServicePoints 0 means no limit.
                ServicePointManager.ServerCertificateValidationCallback = this.CertValidation;
                ServicePointManager.DefaultConnectionLimit = 20;
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.CheckCertificateRevocationList = false;
                ServicePointManager.MaxServicePoints = 0;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                // With KeepAlive off and the "UPS" connection group closed before reuse, no pooled
                // connection from an earlier UPS request carries this one.
                webRequest.KeepAlive = false;
                ServicePoint servicePoint = webRequest.ServicePoint;
                servicePoint.CloseConnectionGroup("UPS");
                webRequest.ConnectionGroupName = "UPS";
                webRequest.Method = "POST";
                webRequest.ContentType = "text/xml";

                stream = webRequest.GetRequestStream();

                // Closing the writer closes the request stream and completes the body, which must
                // happen before GetResponse.
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                writer.Write(xmlRequest);
                writer.Close();

                // Non-success HTTP statuses throw a WebException here. The exception propagates to
                // the caller after the finally block closes what was opened.
                response = (HttpWebResponse)webRequest.GetResponse();
                reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);

                return reader.ReadToEnd();
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

                if (reader != null)
                {
                    reader.Close();
                }

                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Always returns a DataSet with a Results table, one row per AddressValidationResult.
        /// </summary>
        protected virtual DataSet ParseAddressXml(string xmlData)
        {
            DataSet dataset = new DataSet();
            DataTable resultsTable = new DataTable("Results");
            resultsTable.Columns.Add(new DataColumn("Rank", typeof(short)));
            resultsTable.Columns.Add(new DataColumn("Quality", typeof(string)));
            resultsTable.Columns.Add(new DataColumn("City", typeof(string)));
            resultsTable.Columns.Add(new DataColumn("State", typeof(string)));
            resultsTable.Columns.Add(new DataColumn("ZipLow", typeof(string)));
            resultsTable.Columns.Add(new DataColumn("ZipHigh", typeof(string)));
            dataset.Tables.Add(resultsTable);

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(xmlData);

                XmlNodeList responseNodes = xmlDoc.SelectNodes("AddressValidationResponse/Response");

                this.UpsAddressValidationStatus = Convert.ToInt32(responseNodes.Item(0).SelectSingleNode("ResponseStatusCode").InnerText);
                if (this.UpsAddressValidationStatus == 1)
                {
                    this.UpsAddressValidationStatusDescription = responseNodes.Item(0).SelectSingleNode("ResponseStatusDescription").InnerText;

                    XmlNodeList resultNodes = xmlDoc.SelectNodes("AddressValidationResponse/AddressValidationResult");
                    if (resultNodes == null)
                    {
                        return dataset;
                    }

                    foreach (XmlNode resultNode in resultNodes)
                    {
                        DataRow row = resultsTable.NewRow();
                        // Every result must contain all six elements. One missing element throws
                        // into the catch, which sets status 0 and keeps the rows already added.
                        // Rank is read as Int32 and stored in a short column.
                        row["Rank"] = Convert.ToInt32(resultNode.SelectSingleNode("Rank").InnerText);
                        row["Quality"] = resultNode.SelectSingleNode("Quality").InnerText;
                        row["City"] = resultNode.SelectSingleNode("Address/City").InnerText;
                        row["State"] = resultNode.SelectSingleNode("Address/StateProvinceCode").InnerText;
                        row["ZipLow"] = resultNode.SelectSingleNode("PostalCodeLowEnd").InnerText;
                        row["ZipHigh"] = resultNode.SelectSingleNode("PostalCodeHighEnd").InnerText;
                        resultsTable.Rows.Add(row);
                    }
                }
                else
                {
                    this.UpsAddressValidationStatusDescription = responseNodes.Item(0).SelectSingleNode("Error/ErrorDescription").InnerText;
                }

                return dataset;
            }
            catch (Exception exception)
            {
                this.UpsAddressValidationStatus = 0;
                this.UpsAddressValidationStatusDescription = exception.Message;

                return dataset;
            }
        }

        /// <summary>
        /// Unlike the other parsers this one has no catch. Malformed XML, a missing Response
        /// element or a failure status throws to GetRatesAndService.
        /// </summary>
        protected virtual DataSet ParseRatesAndServiceXml(string xmlData)
        {
            DataSet dataSet = new DataSet();
            DataTable serviceTable = new DataTable("Services");
            serviceTable.Columns.Add(new DataColumn("Code", typeof(string)));
            serviceTable.Columns.Add(new DataColumn("Name", typeof(string)));
            serviceTable.Columns.Add(new DataColumn("Amount", typeof(decimal)));
            serviceTable.Columns.Add(new DataColumn("AmountName", typeof(string)));
            dataSet.Tables.Add(serviceTable);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlData);

            XmlNodeList responseNodes = xmlDoc.SelectNodes("RatingServiceSelectionResponse/Response");

            this.UpsRatesAndServiceStatus = Convert.ToInt32(responseNodes.Item(0).SelectSingleNode("ResponseStatusCode").InnerText);
            if (this.UpsRatesAndServiceStatus == 1)
            {
                this.UpsRatesAndServiceStatusDescription = responseNodes.Item(0).SelectSingleNode("ResponseStatusDescription").InnerText;

                XmlNodeList rateNodes = xmlDoc.SelectNodes("RatingServiceSelectionResponse/RatedShipment");
                // A RatedShipment that fails to parse is skipped silently. For example, code "03"
                // with TotalCharges "12.50" becomes a "UPS Ground" row with amount 12.50. A code
                // with no name is never added. Convert.ToDecimal uses the current culture.
                foreach (XmlNode rateNode in rateNodes)
                {
                    DataRow serviceRow = serviceTable.NewRow();

                    try
                    {
                        serviceRow["Code"] = rateNode.SelectSingleNode("Service/Code").InnerText;
                        serviceRow["Name"] = this.GetServiceCodeName(serviceRow["Code"].ToString());
                        serviceRow["Amount"] = Convert.ToDecimal(rateNode.SelectSingleNode("TotalCharges/MonetaryValue").InnerText);
                        serviceRow["AmountName"] = string.Format(serviceRow["Amount"].ToString(), "c");

                        if (serviceRow["Name"].ToString() != string.Empty)
                        {
                            serviceTable.Rows.Add(serviceRow);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Only the view is sorted, ascending by amount, so the cheapest service comes
                // first. The Rows collection keeps reply order.
                dataSet.Tables["Services"].DefaultView.Sort = "Amount";
            }
            else
            {
                // The UPS error description becomes the exception message. GetRatesAndService then
                // stores that message and sets status 0.
                throw new Exception(responseNodes.Item(0).SelectSingleNode("Error/ErrorDescription").InnerText);
            }

            return dataSet;
        }

        /// <summary>
        /// Maps eleven fixed service codes to display names. Any other code returns an empty
        /// string, and the rate parser drops that service.
        /// </summary>
        protected virtual string GetServiceCodeName(string serviceCode)
        {
            string serviceName;

            switch (serviceCode)
            {
                case "01":
                    serviceName = "UPS Next Day Air";
                    break;
                case "02":
                    serviceName = "UPS 2nd Day Air";
                    break;
                case "03":
                    serviceName = "UPS Ground";
                    break;
                case "07":
                    serviceName = "UPS Worldwide Express";
                    break;
                case "08":
                    serviceName = "UPS Worldwide Expedited";
                    break;
                case "11":
                    serviceName = "UPS Standard";
                    break;
                case "12":
                    serviceName = "UPS 3 Day Select";
                    break;
                case "13":
                    serviceName = "UPS Next Day Air Saver";
                    break;
                case "14":
                    serviceName = "UPS Next Day Air Early AM";
                    break;
                case "54":
                    serviceName = "UPS Worldwide Express Plus";
                    break;
                case "59":
                    serviceName = "UPS 2nd Day Air AM";
                    break;
                default:
                    serviceName = string.Empty;
                    break;
            }

            return serviceName;
        }

        /// <summary>
        /// char.IsNumber accepts any Unicode numeric character, not only ASCII digits. An empty
        /// string returns true.
        /// </summary>
        protected virtual bool IsNumeric(string numberString)
        {
            return numberString.All(char.IsNumber);
        }

        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors. Because it is
        /// installed globally, it judges every HTTPS request in the process after the first send.
        /// </summary>
        protected virtual bool CertValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Metric output multiplies inches by 2.54, so 12 becomes 30.48 before the caller rounds
        /// it.
        /// </summary>
        private decimal ParseDimension(decimal inchValue, bool isImperial)
        {
            if (isImperial)
            {
                return inchValue;
            }

            return Convert.ToDecimal(2.54) * inchValue;
        }

        /// <summary>
        /// Metric output divides pounds by 2.2, so 11 becomes 5. The caller sends the result
        /// unrounded.
        /// </summary>
        private decimal ParseWeight(decimal lbsValue, bool isImperial)
        {
            if (isImperial)
            {
                return lbsValue;
            }

            return lbsValue / Convert.ToDecimal(2.2);
        }

        #endregion
    }
}
