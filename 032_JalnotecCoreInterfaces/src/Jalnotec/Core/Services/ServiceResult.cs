namespace Jalnotec.Core.Services
{
    /// <summary>
    /// Numbers are explicit, so reordering members does not change the value any member stands for.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        Error = 100,
    }

    /// <summary>
    /// Codes are grouped by number range: below 10000 for general outcomes, 10000s for accounts,
    /// 10100s for products, 10300s for wish lists, 10400s for carts, 10500 to 11000 for orders,
    /// invoices, approvals, customers and shipments, 12000 for the dealer locator, 13000s for
    /// quotes, 14000s for job quotes, 15000s for real-time pricing, jobs and inventory, 16000s for
    /// pricing, and 17000 up for shipping restrictions and search.
    /// </summary>
    public enum SubCode
    {
        /// <summary>
        /// Shares its number, zero, with ResultCode.Success.
        /// </summary>
        Success = 0,
        GeneralFailure = 20,
        /// <summary>
        /// Codes the cart, order, invoice, payment and real-time handlers return, numbered from 19000.
        /// </summary>
        AddToCartMixingCustomerTo = 19000,
        AlreadyExists = 19001,
        ArgumentNull = 19002,
        AuthorizationFailed = 19003,
        CartInvalidProperty = 19004,
        CartPickUpWarehouseIsNotSpecified = 19005,
        CostCodeChangeNotAllowed = 19006,
        CouldNotObtainShippingRates = 19007,
        CreditCardLockout = 19008,
        DataNotFound = 19009,
        ExternalConnectionFailed = 19010,
        ExternalConnectionLogicFailed = 19011,
        ExternalConnectionQuotaReached = 19012,
        FreeProductCannotBeBackordered = 19013,
        GatewayError = 19014,
        InvalidBillTo = 19015,
        InvoiceHistoryDoesNotExist = 19016,
        InvoiceNotFound = 19017,
        OrderCanNotBeModified = 19018,
        OrderLineNotFound = 19019,
        OrderServiceShipmentNotFound = 19020,
        ProviderError = 19021,
        QuantityTooSmall = 19022,
        RealTimeCallTimedOut = 19023,
        RealTimePricingFailed = 19024,
        RmaNoQuantityGiven = 19025,
        TaxAddressNormalized = 19026,
        ThreeDsAuthenticationError = 19027,
        TimeOut = 19028,
        UpdateCartMaxQtyRule = 19029,
        UpdateCartMinQtyRule = 19030,
        Validation = 19031,
        CartNoProductsFoundToAdd = 19032,
        CartProductCantBeAddedToCart = 19033,
        PricingServiceLevelPartialFailure = 19034,
        RealTimeInventoryCompleteFailure = 19035,
        RealTimeInventoryFailedNoLocations = 19036,
        RealTimeInventoryInternalError = 19037,
        RealTimeInventoryNoInventoryFound = 19038,
        RealTimeInventoryPartialFailure = 19039,
        RealTimeInventoryServiceDown = 19040,
        RealTimeInventoryServiceFailure = 19041,
        RealTimePricingPartialFailure = 19042,
        SaveCartNoOrderLines = 19043,
        SaveCartNotAllowed = 19044,
        UserProfileExpiredDuringCheckout = 19045,
        YouMustBeSignedInToSeeProducts = 19046,
        BadRequest = 30,
        InvalidParameters = 31,
        ServerClientAuthenticationMismatch = 32,
        Invalid = 33,
        InvalidPhoneNumber = 34,
        PhoneWarning = 35,
        NotLoggedIn = 36,
        RecordNotFound = 37,
        UpdateAccountInfoEmailValidationError = 38,
        InvalidEmailAddress = 1001,
        NotFound = 1002,
        Forbidden = 1003,
        NotEnabled = 1004,
        PasswordExpired = 1005,
        NotSupported = 1006,
        CreditCardFailed = 1007,
        StorePaymentProfileFailed = 1008,
        GetPaymentProfileFailed = 1009,
        CartAlreadySubmitted = 1010,
        LockedOut = 1011,
        Deactivated = 1012,

        /// <summary>
        /// Add new account codes after 10023 so existing numbers stay unchanged.
        /// </summary>
        AccountServiceAccountDoesNotExist = 10000,
        AccountServicePasswordDoesNotMeetComplexity = 10001,
        AccountServiceUserNameAlreadyExists = 10002,
        AccountServiceEmailAlreadyExists = 10003,
        AccountServiceSecurityQuestionAndAnswerRequired = 10004,
        AccountServiceInvalidUserNameOrPassword = 10005,
        AccountServiceUserProfileNotFound = 10006,
        AccountServiceEmailRequired = 10007,
        AccountServiceBillToNotFound = 10008,
        AccountServiceShipToNotFound = 10009,
        AccountServiceBillToCountZero = 10010,
        AccountServiceShipToCountZero = 10011,
        AccountServiceMultipleBillTosOrShipTos = 10012,
        AccountServiceUnableToChangePassword = 10013,
        AccountServiceUnableToResetPassword = 10014,
        AccountServiceOldPasswordCannotMatchNewPassword = 10015,
        AccountServiceUserPasswordChangeRequired = 10016,
        AccountServiceUserAdminCostCodesRequired = 10017,
        AccountServiceUserDefaultShipToInactive = 10018,
        AccountServiceUserRoleRequiresApprover = 10019,
        AccountServiceContactCustomerSupport = 10020,
        AccountServiceUserNotAllowedForWebsite = 10021,
        AccountServiceUnableToUnsubscribeFromCartReminders = 10022,
        AccountServiceTextContainsIllegalCharacters = 10023,

        ProductServiceProductNotFound = 10100,
        ProductServiceProductNotAllowed = 10102,

        WishListServiceMultipleNotAllowed = 10300,
        WishListServiceNameRequired = 10301,
        WishListServiceQtyTooSmall = 10302,

        /// <summary>
        /// Cart codes run from 10400 to 10421; a new cart code goes after the last one.
        /// </summary>
        CartServiceProductCantBeAddedToCart = 10400,
        CartServiceNoInventoryAvailable = 10401,
        CartServiceNotEnoughInventory = 10402,
        CartServiceNoOrderLines = 10403,
        CartServiceInvalidShipVia = 10404,
        CartServiceCustomerPoRequired = 10405,
        CartServiceCreditCardFailed = 10406,
        CartServiceInvalidPromoCode = 10407,
        CartServiceCartNotFound = 10408,
        CartServiceCartCantBeModified = 10409,
        CartServiceCostCodeChangeNotAllowed = 10410,
        CartServiceOrderLineNotFound = 10411,
        CartServiceSaveNotAllowed = 10412,
        CartServiceInvalidStatus = 10413,
        CartServiceInvalidPropertyName = 10414,
        CartServiceQtyTooSmall = 10415,
        CartServiceSignInTimedOut = 10416,
        CartServiceHasRestrictedOrderLine = 10417,
        CartServiceCantBeSubmitted = 10418,
        CartServicePickupWarehouseNotSpecified = 10419,
        CartServiceHasViewOnlyOrderLine = 10420,
        CartServiceIsNotInSubmittableStatus = 10421,

        RequisitionOrderLineNotFound = 10500,

        OrderHistoryServiceOrderHistoryNotFound = 10600,
        InvoiceHistoryServiceInvoiceHistoryNotFound = 10700,
        OrderApprovalServiceUserCantApproveOrders = 10800,
        OrderApprovalServiceUserCantApproveThisOrder = 10801,
        CustomerServiceBillToCountZero = 10900,
        CustomerServiceShipToCountZero = 10901,
        CustomerServiceUserNotAuthorizedForBillTo = 10902,
        CustomerServiceUserNotAuthorizedForShipTo = 10903,
        ShipmentServiceShipmentNotFound = 11000,

        DealerLocatorSearchRadiusSetToZero = 12000,

        RfqServiceQuoteNotFound = 13000,
        RfqServiceUnableToChangeQuoteStatus = 13001,
        RfqServiceInvalidDiscount = 13002,
        RfqAccessDenied = 13003,
        RfqServiceUnableToChangeExpirationDate = 13004,
        RfqServiceQuoteLineNotFound = 13005,
        RfqServiceQuoteLineQtyGreaterThanMaxQty = 13006,
        RfqServiceQuoteLineQtyLessThanMinQty = 13007,

        JobQuoteServiceJobQuoteNotFound = 14000,
        JobQuoteAccessDenied = 14001,
        JobQuoteServiceJobQuoteLineIncorrectQty = 14002,

        /// <summary>
        /// Real-time pricing and job codes use 15000 to 15003; inventory codes begin at 15010.
        /// </summary>
        RealTimePricingTimedOut = 15000,
        RealTimePricingNoProductsFound = 15001,
        RealTimeJobTimedOut = 15002,
        RealTimePricingGeneralFailure = 15003,
        RealTimeInventoryTimedOut = 15010,
        RealTimeInventoryNoInventoriesFound = 15011,
        RealTimeInventoryGeneralFailure = 15012,

        PricingShippingNotCalculated = 16000,
        PricingTaxFailureReasonInvalidAddress = 16001,
        TaxCalculationFailed = 16002,
        ProductNotFoundInCatalog = 15004,
        OperationFailed = 16003,

        CartHasProductsWithShippingRestriction = 17000,
        SearchFailure = 18000,
        SearchBrandsFailure = 18001,
        /// <summary>
        /// This number is below 10000, so it lies inside the range of the general codes.
        /// </summary>
        ThreeDsPending = 1900,

        // Codes that the catalog and brands (048, 024, 026) return, named as they name them, numbered from 19100.
        AccessDenied = 19100,
        AccessForbidden = 19101,
        AutoMapper = 19102,
        Conflict = 19103,
        CustomError = 19104,
        CustomerProductRestriction = 19105,
        EntityNotFound = 19107,
        IndexNotExists = 19108,
        InvalidArgument = 19109,
        InvalidConfiguration = 19110,
        InvalidCredentials = 19111,
        InvalidRequest = 19112,
        InvalidRoute = 19113,
        InvalidVmiFunctionCall = 19114,
        ItemNotFound = 19115,
        None = 19116,
        NotPresent = 19118,
        ParameterInvalid = 19119,
        PathNotFound = 19120,
        PathNotFoundToCustomer = 19121,
        ProductNotFound = 19122,
        RequiredFieldsMissing = 19123,
        RequiredParameterIsMissing = 19124,
        RequiredValueIsMissing = 19125,
        ResourceNotExists = 19126,
        SortFieldInvalid = 19127,
        Unchanged = 19128,
        ValidationError = 19129,
        ValueInvalid = 19130,
        ValueNotValid = 19131,
        VmiBinNotFound = 19132,
        VmiNotEnabled = 19133,

        // Codes that the account and session handlers (048, 022) return, named as they name them, numbered from 19200.
        AccountPasswordLengthInvalid = 19200,
        AccountPaymentProfileError = 19201,
        AccountServiceApproverRoleRequired = 19202,
        AccountServiceDefaultShipToRequired = 19203,
        ActionForbidden = 19204,
        AlphanumericUsernameRequired = 19205,
        CartReminderUnsubscribeLinkInvalid = 19206,
        CreateAccountEmailInvalid = 19207,
        DuplicateEntry = 19208,
        EmailAddressAlreadyExists = 19209,
        EmailNotUnique = 19210,
        ForgotPasswordError = 19211,
        IllegalCommand = 19212,
        InvalidEnumValue = 19213,
        InvalidPassword = 19214,
        InvalidUserNameOrPassword = 19215,
        NotFoundBase = 19216,
        NotValid = 19217,
        PasswordChangeRequired = 19218,
        PasswordValidationFailed = 19219,
        RequestedQuantityUnavailable = 19220,
        RequiredField = 19221,
        RequirementsNotMet = 19222,
        SavePaymentCardExists = 19223,
        ShipToNotFound = 19224,
        UnableToChangePassword = 19225,
        UniqueUserNameEmail = 19226,
        UpdateAccountApproverRequired = 19227,
        UserAccountIsLockedOut = 19228,
        UserIsDeactivated = 19229,
        UserNotAllowedForSite = 19230,
        UserNotAllowedForWebsite = 19231,
        UserNotFound = 19232,
        UserPasswordDoesNotMatch = 19233,
        UsernameAlreadyExists = 19234,

        // Codes that the wish lists (048) return, named as they name them, numbered from 19240.
        NameAlreadyExists = 19240,
        ProductAlreadyExists = 19241,
        Required = 19242,
        WishListAccessIsForbidden = 19243,
        WishListNameIsRequired = 19244,
        InvalidUser = 19245,

        // Codes that the search parts (075) return, numbered from 19300.
        Exception = 19300,
        SearchError = 19301,
        FulltextSearchError = 19302,
        FailedOperation = 19303,

        // Codes that the punch-out services (048) return, named as they name them, numbered from 19400.
        InvalidData = 19400,
        InvalidParameter = 19401,
        PunchOutForbidden = 19402,
        PunchOutPageDisabled = 19403,
        PunchOutXmlNotInKnownFormat = 19404,
        RequestProcessFailed = 19405,
        UnexpectedParameterError = 19406,
        CatalogToolException = 19407,
        /// <summary>The gateway asks the buyer for a 3-D Secure challenge before it answers (Spreedly's pending state).</summary>
        GatewayThreeDSChallengeRequired = 19408,
        /// <summary>A 3-D Secure request that the gateway (Orbital) refused or did not answer.</summary>
        TransactionSubmissionError = 19409,
        /// <summary>The payment gateway refused to set up a payment on its own pages (PayPal Express).</summary>
        PaymentFailed = 19410,

        // Codes that the quote services (048) return, named as they name them, numbered from 19500.
        UserExceedsDiscountThreshold = 19500,
        Rfq_InvalidLinePrice = 19501,
        Rfq_QuoteLine_QtyLessThanMinQty = 19502,
        NoPriceFound = 19503,

        // Codes that the requisition and budget services (048) return, named as they name them.
        RequisitionDisabled = 19510,
        ContextNotSet = 19511,
        InvalidParameterValuesASR = 19512,

        // The order approval's (004) submit of a cart that still waits for approval.
        OperationNotValid = 19520,

        // Codes that the email (tell a friend) and VMI services (048) return, named as they name them, numbered from 19600.
        EmailRequired = 19600,
    }
}
