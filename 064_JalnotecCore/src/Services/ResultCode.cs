/*
 * Result status codes: ResultCode gives the coarse outcome and SubCode the specific reason, with
 * SubCode values set out in numeric blocks, one block per name prefix.
 */
namespace Jalnotec.Core.Services
{
    /// <summary>
    /// ResultBase starts at Success, and PipelineHelper.VerifyResults throws only when this is
    /// Error.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,

        /// <summary>
        /// Error is 100, so code that stores or compares the raw number must use 100, not 1.
        /// </summary>
        Error = 100
    }

    /// <summary>
    /// ResultBase also starts this at Success, and CreateErrorPipelineResult takes one as an
    /// argument with each error.
    /// </summary>
    public enum SubCode
    {
        Success = 0,

        /// <summary>
        /// GeneralFailure 20 and BadRequest 30 sit below the service blocks, and 1001 to 1012 hold
        /// reasons without a service prefix.
        /// </summary>
        GeneralFailure = 20,

        BadRequest = 30, 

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
        /// From 10000 each service prefix has a block of 100: Account 10000, Product 10100,
        /// WishList 10300, Cart 10400, and so on.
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

        ProductServiceProductNotFound = 10100,

        ProductServiceProductNotAllowed = 10102,

        WishListServiceMultipleNotAllowed = 10300,

        WishListServiceNameRequired = 10301,

        WishListServiceQtyTooSmall = 10302,

        /// <summary>
        /// Within a block, codes count up from its start, as Cart does from 10400 to 10418.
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

        /// <summary>
        /// The Requisition, OrderHistory, InvoiceHistory, OrderApproval and Customer blocks follow
        /// from 10500 to 10900.
        /// </summary>
        RequisitionOrderLineNotFound = 10500,

        OrderHistoryServiceOrderHistoryNotFound = 10600,

        InvoiceHistoryServiceInvoiceHistoryNotFound = 10700,

        OrderApprovalServiceUserCantApproveOrders = 10800,

        OrderApprovalServiceUserCantApproveThisOrder = 10801,

        CustomerServiceBillToCountZero = 10900,

        CustomerServiceShipToCountZero = 10901,

        CustomerServiceUserNotAuthorizedForBillTo = 10902,

        CustomerServiceUserNotAuthorizedForShipTo = 10903,

        /// <summary>
        /// From 11000 the blocks step by 1000: Shipment 11000, DealerLocator 12000, Rfq 13000,
        /// JobQuote 14000, RealTime 15000, and on up to Search at 18000.
        /// </summary>
        ShipmentServiceShipmentNotFound = 11000,

        DealerLocatorSearchRadiusSetToZero = 12000,

        RfqServiceQuoteNotFound = 13000,

        RfqServiceUnableToChangeQuoteStatus = 13001,

        RfqServiceInvalidDiscount = 13002,

        /// <summary>
        /// RfqAccessDenied, like JobQuoteAccessDenied, sits in its service block even though its
        /// name drops the Service part.
        /// </summary>
        RfqAccessDenied = 13003,

        RfqServiceUnableToChangeExpirationDate = 13004,

        RfqServiceQuoteLineNotFound = 13005,

        RfqServiceQuoteLineQtyGreaterThanMaxQty = 13006,

        JobQuoteServiceJobQuoteNotFound = 14000,

        JobQuoteAccessDenied = 14001,

        JobQuoteServiceJobQuoteLineIncorrectQty = 14002,

        /// <summary>
        /// RealTime splits its block by kind: pricing and job codes from 15000, inventory codes
        /// from 15010.
        /// </summary>
        RealTimePricingTimedOut = 15000,

        RealTimePricingNoProductsFound = 15001,

        RealTimeJobTimedOut = 15002,

        RealTimeInventoryTimedOut = 15010,

        RealTimeInventoryNoInventoriesFound = 15011,

        PricingShippingNotCalculated = 16000,

        CartHasProductsWithShippingRestriction = 17000,

        /// <summary>
        /// SearchFailure, at 18000, is the highest value defined.
        /// </summary>
        SearchFailure = 18000
    }
}
