/*
 * Supplies user-facing message texts by key. Each property names one key and an English default,
 * then hands both to GetMessage. GetMessage resolves a unit of work, a translation service and an
 * entity cache manager through DependencyLocator. It reads the current website id from
 * SiteContext, has the application message repository get or create the cached message for that
 * key, and returns its translated Message value. If the website for the domain cannot be found, it
 * returns the cached value for the key, or the default. Obsolete properties forward to newer ones,
 * and one shared instance is reached through Current and replaced with SetCurrent.
 */
namespace Jalnotec.Core.Providers
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Every non-obsolete message property calls this.GetMessage, and GetMessage is virtual. A
    /// subclass installed with SetCurrent therefore changes how every message is resolved without
    /// redefining any property. The properties keep no state of their own, so each read runs
    /// GetMessage again, including its service lookups and repository call.
    /// </summary>
    public class MessageProvider
    {
        /// <summary>
        /// Starts as a plain MessageProvider created when the type is first used. Because the
        /// setter is private, SetCurrent is the only way to swap it from outside the class. Code
        /// that kept a reference to the earlier instance keeps using that instance after a swap.
        /// </summary>
        public static MessageProvider Current { get; private set; } = new MessageProvider();

        /// <summary>
        /// The key literal passed to GetMessage is the name used both for the repository lookup and
        /// for the cache fallback. Renaming the property leaves behaviour unchanged, but editing
        /// the key string points the property at a different stored message.
        /// </summary>
        public string Address_SignMeUp
        {
            // Close in wording to SignIn_Sign_Up_Newsletter but stored under a separate key, so
            // the two texts can be reworded and translated independently.
            get { return this.GetMessage("Address_SignMeUp", "Sure, sign me up for the newsletter and product updates by email."); }
        }

        public string AddressInfo_Phone_Validation
        {
            // The digit count and the allowed characters are literal text here, not placeholders.
            // A change to the rule this message describes needs a matching edit to this default.
            get { return this.GetMessage("AddressInfo_Phone_Validation", "Phone number must contain at least 10 digits. The following special characters are allowed: ()/-.+"); }
        }

        /// <summary>
        /// Has the same default as CreateNewAccountInfo_EmailAddress_ValidEmail and
        /// UpdateAccountInfo_EmailAddress_ValidEmail, but its own key. Changing or translating one
        /// of them never affects the others.
        /// </summary>
        public string AddressInfo_EmailAddress_Validation
        {
            get { return this.GetMessage("AddressInfo_EmailAddress_Validation", "Email Address is invalid"); }
        }

        public string Budget_CostCodeInstructions
        {
            get { return this.GetMessage("Budget_CostCodeInstructions", "Cost codes are assigned to users during User Administration. Cost codes are used on orders placed by the user and can be associated to a budget for enforcement or for reporting purposes."); }
        }

        public string Budget_CostCodeTitleInstructions
        {
            get { return this.GetMessage("Budget_CostCodeTitleInstructions", "This title will appear any place that cost codes are presented."); }
        }

        public string Budget_CreateBudgetForLevel
        {
            get { return this.GetMessage("Budget_CreateBudgetForLevel", "You must create a Budget for this enforcement level before it will be activated. All other budget assignments created will be for review purposes only."); }
        }

        public string Budget_CurrentEnforcementLevel
        {
            // The default stops before the level itself and has no placeholder. Whatever shows it
            // must append the current enforcement level after the returned text.
            get { return this.GetMessage("Budget_CurrentEnforcementLevel", "Your Budget Enforcement is set to"); }
        }

        public string Budget_EnforcementLevelInstructions
        {
            get { return this.GetMessage("Budget_EnforcementLevelInstructions", "Selecting an enforcement level for your Budgets will have an impact on the users shopping experience. Only one level may be active."); }
        }

        public string Cart_AllProductsAddedToCart
        {
            get { return this.GetMessage("Cart_AllProductsAddedToCart", "The requested products have been added to your cart."); }
        }

        public string Cart_CartCantBeModified
        {
            get { return this.GetMessage("Cart_CartCantBeModified", "The cart can't be modified."); }
        }

        /// <summary>
        /// Obsolete without a message, so uses still work but raise an obsolete-member warning. The
        /// getter returns Cart_CartNotFound, so both names resolve the key "Cart_CartNotFound" and
        /// never a key spelled like this property.
        /// </summary>
        [Obsolete]
        public string Cart_NotFound
        {
            get { return Cart_CartNotFound; }
        }

        /// <summary>
        /// Also the target of the obsolete Cart_NotFound forwarder. If this property is renamed,
        /// that forwarder must follow it or it stops compiling.
        /// </summary>
        public string Cart_CartNotFound
        {
            get { return this.GetMessage("Cart_CartNotFound", "The cart requested cannot be found."); }
        }

        public string Cart_AlternateCart_NotSpecifiedCustomerOrShipTo
        {
            get { return this.GetMessage("Cart_AlternateCart_NotSpecifiedCustomerOrShipTo", "A customer or ship-to must be given for the alternate cart."); }
        }

        public string Cart_Availability_ProductsAvailable
        {
            get { return this.GetMessage("Cart_Availability_ProductsAvailable", "The products in your cart are available."); }
        }

        public string Cart_Availability_ProductsLowStock
        {
            get { return this.GetMessage("Cart_Availability_ProductsLowStock", "Some products in your cart are low in stock."); }
        }

        public string Cart_Availability_ProductsOutOfStock
        {
            get { return this.GetMessage("Cart_Availability_ProductsOutOfStock", "Some products in your cart are out of stock."); }
        }

        public string Cart_PickupWarehouseNotSpecified
        {
            get { return this.GetMessage("Cart_PickupWarehouseNotSpecified", "A pick-up warehouse must be chosen for this order."); }
        }

        public string CreditCardInfo_GatewayDown
        {
            get { return this.GetMessage("CreditCardInfo_GatewayDown", "The payment service is not available. Please try again later."); }
        }

        public string CreditCardInfo_MaximumCreditCardAttempts
        {
            get { return this.GetMessage("CreditCardInfo_MaximumCreditCardAttempts", "The card was declined too many times. Please try again later."); }
        }

        public string CreditCardInfo_RejectedTransaction
        {
            get { return this.GetMessage("CreditCardInfo_RejectedTransaction", "The card transaction was rejected."); }
        }

        public string Lists_Autogenerated_List_Description
        {
            get { return this.GetMessage("Lists_Autogenerated_List_Description", "Lists generated from your recent purchases."); }
        }

        public string Lists_Line_NotFound
        {
            get { return this.GetMessage("Lists_Line_NotFound", "The list line requested cannot be found."); }
        }

        public string Lists_List_Name_Required
        {
            get { return this.GetMessage("Lists_List_Name_Required", "A list name is required."); }
        }

        public string Lists_List_NotFound
        {
            get { return this.GetMessage("Lists_List_NotFound", "The list requested cannot be found."); }
        }

        public string Lists_Name_AlreadyExists
        {
            get { return this.GetMessage("Lists_Name_AlreadyExists", "A list with this name already exists."); }
        }

        public string Promotion_Is_Not_Live_Yet
        {
            get { return this.GetMessage("Promotion_Is_Not_Live_Yet", "This promotion code is not active yet."); }
        }

        public string RealTimeInventory_InventoryLoadFailed
        {
            get { return this.GetMessage("RealTimeInventory_InventoryLoadFailed", "Inventory could not be loaded."); }
        }

        public string RealTimeInventory_NoInventoryFound
        {
            get { return this.GetMessage("RealTimeInventory_NoInventoryFound", "No inventory was found for the requested products."); }
        }

        public string RealTimeInventory_ServiceDown
        {
            get { return this.GetMessage("RealTimeInventory_ServiceDown", "The external inventory source is not available."); }
        }

        public string RealTimeInventory_ServiceTimedOut
        {
            get { return this.GetMessage("RealTimeInventory_ServiceTimedOut", "The request for inventory timed out."); }
        }

        public string RealTimeJob_TimedOut
        {
            get { return this.GetMessage("RealTimeJob_TimedOut", "The request to the ERP timed out."); }
        }

        public string Rfq_QuoteLine_QtyLessThanMinQty
        {
            get { return this.GetMessage("Rfq_QuoteLine_QtyLessThanMinQty", "The quantity is less than the minimum quantity for this quote line."); }
        }

        public string Cart_CostCodeChangeNotAllowed
        {
            get { return this.GetMessage("Cart_CostCodeChangeNotAllowed", "Cost Code change is not allowed."); }
        }

        public string Cart_InsufficientInventoryAtCheckout
        {
            get { return this.GetMessage("Cart_InsufficientInventoryAtCheckout", "Some of the item quantities in your cart are low in stock. Please adjust quantities before proceeding to checkout."); }
        }

        public string Cart_InvalidAddress_ContactSupport
        {
            get { return this.GetMessage("Cart_InvalidAddress_ContactSupport", "Unable to calculate charges due to invalid address, please contact support"); }
        }

        public string Cart_InvalidAddress_Update
        {
            get { return this.GetMessage("Cart_InvalidAddress_Update", "Unable to calculate charges due to invalid address. Please update your information."); }
        }

        /// <summary>
        /// A format template with one placeholder. Formatted with string.Format and "Color", it
        /// reads "Invalid extended property name Color.". With no argument at all, string.Format
        /// throws FormatException because index 0 has nothing to fill it.
        /// </summary>
        public string Cart_InvalidPropertyName
        {
            get { return this.GetMessage("Cart_InvalidPropertyName", "Invalid extended property name {0}."); }
        }

        public string Cart_NoOrderLines
        {
            get { return this.GetMessage("Cart_NoOrderLines", "There are no items in your cart."); }
        }

        public string Cart_NoPriceAvailableAtCheckout
        {
            get { return this.GetMessage("Cart_NoPriceAvailableAtCheckout", "Pricing not currently available - please save the order and try again later."); }
        }

        public string Cart_NoProductsFoundToAdd
        {
            get { return this.GetMessage("Cart_NoProductsFoundToAdd", "No products found to add."); }
        }

        public string Cart_NotEnoughInventory
        {
            get { return this.GetMessage("Cart_NotEnoughInventory", "There is insufficient inventory to fulfill your request."); }
        }

        public string Cart_OrderLineNotFound
        {
            get { return this.GetMessage("Cart_OrderLineNotFound", "The cart line requested cannot be found."); }
        }

        public string Cart_ProductAddedToCart
        {
            get { return this.GetMessage("Cart_ProductAddedToCart", "The requested product has been added to your cart."); }
        }

        public string Cart_ProductCantBeAddedToCart
        {
            get { return this.GetMessage("Cart_ProductCantBeAddedToCart", "The requested product cannot be added to the cart."); }
        }

        public string Cart_PromotionalItem
        {
            get { return this.GetMessage("Cart_PromotionalItem", "This is a promotional item."); }
        }

        public string Cart_QuantityAdjusted
        {
            get { return this.GetMessage("Cart_QuantityAdjusted", "The quantity added to the cart was changed due to rounding or minimum quantity rules."); }
        }

        public string Cart_SaveNotAllowed
        {
            get { return this.GetMessage("Cart_SaveNotAllowed", "Cart saving is not allowed."); }
        }

        /// <summary>
        /// Two placeholders, where {0} is the quantity in stock and {1} the quantity requested, by
        /// their place in the sentence. With arguments 3 and 5, string.Format gives "3 of 5
        /// requested items are in stock.". Nothing here checks the order, so swapped arguments
        /// would silently invert the meaning.
        /// </summary>
        public string Cart_ToManyQtyRequested
        {
            get { return this.GetMessage("Cart_ToManyQtyRequested", "{0} of {1} requested items are in stock."); }
        }

        public string Cart_RemovedProductsFromCart
        {
            get { return this.GetMessage("Cart_RemovedProductsFromCart", "Due to business rules and restrictions, some items were removed from your cart - please review before finalizing purchase."); }
        }

        public string ChangePasswordInfo_CurrentPassword_Invalid
        {
            get { return this.GetMessage("ChangePasswordInfo_CurrentPassword_Invalid", "Current Password is invalid"); }
        }

        public string ChangePasswordInfo_NewPassword_Required
        {
            get { return this.GetMessage("ChangePasswordInfo_NewPassword_Required", "New Password is required and must be different than Current Password"); }
        }

        public string ChangePasswordInfo_Password_Not_Meet_Requirements
        {
            get { return this.GetMessage("ChangePasswordInfo_Password_Not_Meet_Requirements", "Password does not meet complexity requirements."); }
        }

        /// <summary>
        /// The minimum length arrives as {0} rather than being written into the text. With 8 it
        /// reads "Passwords must be at least 8 characters long.", so the message follows whatever
        /// value the caller passes.
        /// </summary>
        public string ChangePasswordInfo_Password_Too_Short
        {
            get { return this.GetMessage("ChangePasswordInfo_Password_Too_Short", "Passwords must be at least {0} characters long."); }
        }

        public string ChangePasswordInfo_Unable_To_Change_Password
        {
            get { return this.GetMessage("ChangePasswordInfo_Unable_To_Change_Password", "Unable to change Password at this time."); }
        }

        /// <summary>
        /// Obsolete forwarder to Checkout_Invalid_Shipping_Selection. Both names read the key with
        /// an underscore between every word.
        /// </summary>
        [Obsolete]
        public string Checkout_InvalidShippingSelection
        {
            get { return Checkout_Invalid_Shipping_Selection; }
        }

        /// <summary>
        /// Target of the obsolete Checkout_InvalidShippingSelection. Neither property ever reads a
        /// key spelled "Checkout_InvalidShippingSelection", so a message stored under that spelling
        /// is not picked up.
        /// </summary>
        public string Checkout_Invalid_Shipping_Selection
        {
            get { return this.GetMessage("Checkout_Invalid_Shipping_Selection", "Invalid Shipping Selection."); }
        }

        public string Checkout_RequestedDeliveryDateInformation
        {
            get { return this.GetMessage("Checkout_RequestedDeliveryDateInformation", "This date is only a request and may not be fulfilled."); }
        }

        public string Contact_Customer_Support
        {
            get { return this.GetMessage("Contact_Customer_Support", "Please contact customer support"); }
        }

        public string ContactUsForm_EmailIsInvalidErrorMessage
        {
            get { return this.GetMessage("ContactUsForm_EmailIsInvalidErrorMessage", "Email Address is invalid."); }
        }

        public string ContactUsForm_EmailIsRequiredErrorMessage
        {
            get { return this.GetMessage("ContactUsForm_EmailIsRequiredErrorMessage", "Email Address is required."); }
        }

        public string ContactUsForm_MessageIsRequiredErrorMessage
        {
            get { return this.GetMessage("ContactUsForm_MessageIsRequiredErrorMessage", "Message is required."); }
        }

        public string ContactUsForm_TopicIsRequiredErrorMessage
        {
            get { return this.GetMessage("ContactUsForm_TopicIsRequiredErrorMessage", "Topic is required."); }
        }

        /// <summary>
        /// The default ends with a colon and carries no placeholder. The error detail has to be
        /// appended by the caller after the translated text.
        /// </summary>
        public string Core_ApiError
        {
            get { return this.GetMessage("Core_ApiError", "Error with api call, error was:"); }
        }

        public string CreateNewAccountInfo_ConfirmPassword_Required
        {
            get { return this.GetMessage("CreateNewAccountInfo_ConfirmPassword_Required", "Confirm Password is required"); }
        }

        public string CreateNewAccountInfo_EmailAddress_AlreadyExists
        {
            get { return this.GetMessage("CreateNewAccountInfo_EmailAddress_AlreadyExists", "Email Address already exists"); }
        }

        public string CreateNewAccountInfo_EmailAddress_Required
        {
            get { return this.GetMessage("CreateNewAccountInfo_EmailAddress_Required", "Email Address is required"); }
        }

        public string CreateNewAccountInfo_EmailAddress_ValidEmail
        {
            get { return this.GetMessage("CreateNewAccountInfo_EmailAddress_ValidEmail", "Email Address is invalid"); }
        }

        /// <summary>
        /// Same default as SignInInfo_Password_Required under a different key, so the sign-in and
        /// account-creation wording can differ.
        /// </summary>
        public string CreateNewAccountInfo_Password_Required
        {
            get { return this.GetMessage("CreateNewAccountInfo_Password_Required", "Password is required"); }
        }

        public string CreateNewAccountInfo_PasswordCombination_DoesNotMatch
        {
            get { return this.GetMessage("CreateNewAccountInfo_PasswordCombination_DoesNotMatch", "Password combination does not match"); }
        }

        public string CreateNewAccountInfo_UserName_AllowOnlyAlphanumericUserNames
        {
            get { return this.GetMessage("CreateNewAccountInfo_UserName_AllowOnlyAlphanumericUserNames", "Username allows only alphanumeric characters"); }
        }

        public string CreateNewAccountInfo_UserName_AlreadyExists
        {
            get { return this.GetMessage("CreateNewAccountInfo_UserName_AlreadyExists", "Username already exists"); }
        }

        /// <summary>
        /// Same default as SignInInfo_UserName_Required under a different key, so the sign-in and
        /// account-creation wording can differ.
        /// </summary>
        public string CreateNewAccountInfo_UserName_Required
        {
            get { return this.GetMessage("CreateNewAccountInfo_UserName_Required", "Username is required"); }
        }

        public string Customer_BillToNotAllowedForShipTo
        {
            get { return this.GetMessage("Customer_BillToNotAllowedForShipTo", "The bill to is not allowed for the ship to."); }
        }

        public string Customer_BillToNotFound
        {
            get { return this.GetMessage("Customer_BillToNotFound", "The bill to requested cannot be found."); }
        }

        public string Customer_EmailRequired
        {
            get { return this.GetMessage("Customer_EmailRequired", "The email address is required."); }
        }

        public string Customer_SalesRepCustomersNotFound
        {
            get { return this.GetMessage("Customer_SalesRepCustomersNotFound", "Sales Rep is not assigned to any customers."); }
        }

        /// <summary>
        /// A narrower variant of Customer_SalesRepCustomersNotFound with its own key. Which of the
        /// two is shown is decided by callers, not by this class.
        /// </summary>
        public string Customer_SalesRepCustomersNotFoundForRestrictedWebsite
        {
            get { return this.GetMessage("Customer_SalesRepCustomersNotFoundForRestrictedWebsite", "Sales Rep is not assigned to any customers on this website."); }
        }

        public string Customer_ShipToNotFound
        {
            get { return this.GetMessage("Customer_ShipToNotFound", "The ship to requested cannot be found."); }
        }

        public string Customer_UserNotFound
        {
            get { return this.GetMessage("Customer_UserNotFound", "The user requested cannot be found."); }
        }

        public string Dashboard_MakeMyHomepage
        {
            get { return this.GetMessage("Dashboard_MakeMyHomepage", "Make Dashboard my homepage"); }
        }

        public string DealerLocator_GeocodeErrorMessage
        {
            get { return this.GetMessage("DealerLocator_GeocodeErrorMessage", "Unable to find location. Check your search location and try again."); }
        }

        public string DealerLocator_LocationSearchLabel
        {
            get { return this.GetMessage("DealerLocator_LocationSearchLabel", "Zip/Postal Code or City, State/Province or Country:"); }
        }

        public string DealerLocator_NameSearchLabel
        {
            get { return this.GetMessage("DealerLocator_NameSearchLabel", "Location Name (optional):"); }
        }

        public string DealerLocator_NoLocationMessage
        {
            get { return this.GetMessage("DealerLocator_NoLocationMessage", "Please enter a location."); }
        }

        public string DealerLocator_NoResultsMessage
        {
            get { return this.GetMessage("DealerLocator_NoResultsMessage", "No results found, please search again."); }
        }

        public string DefaultCustomer_SectionLabel
        {
            get { return this.GetMessage("DefaultCustomer_SectionLabel", "Manage the default billing and shipping address selected during sign in."); }
        }

        public string DefaultCustomer_SetToUser
        {
            get { return this.GetMessage("DefaultCustomer_SetToUser", "Set these as default and skip this step when I sign in."); }
        }

        public string Email_Unsubscribe_Success
        {
            get { return this.GetMessage("Email_Unsubscribe_Success", "You have unsubscribed successfully."); }
        }

        public string Email_TellAFriend_EmailIsRequiredErrorMessage
        {
            get { return this.GetMessage("Email_TellAFriend_EmailIsRequiredErrorMessage", "Friend's Email Address is required."); }
        }

        public string EmailSubscription_EmailIsRequiredErrorMessage
        {
            get { return this.GetMessage("EmailSubscription_EmailIsRequiredErrorMessage", "Email Address is required."); }
        }

        /// <summary>
        /// Same default as ContactUsForm_EmailIsInvalidErrorMessage, including the trailing period.
        /// The AddressInfo and account variants leave the period out, so texts that look alike can
        /// still differ by that character.
        /// </summary>
        public string EmailSubscription_EmailIsInvalidErrorMessage
        {
            get { return this.GetMessage("EmailSubscription_EmailIsInvalidErrorMessage", "Email Address is invalid."); }
        }

        /// <summary>
        /// Generic template whose only argument is the field name. "Email" yields "Email is
        /// invalid".
        /// </summary>
        public string Field_Invalid
        {
            get { return this.GetMessage("Field_Invalid", "{0} is invalid"); }
        }

        /// <summary>
        /// {0} is the field and {1} the limit. ("Quantity", 100) formats to "The Quantity maximum
        /// value is 100".
        /// </summary>
        public string Field_Max_Number
        {
            get { return this.GetMessage("Field_Max_Number", "The {0} maximum value is {1}"); }
        }

        /// <summary>
        /// Uses the same argument order as Field_Max_Number. ("Quantity", 1) yields "The Quantity
        /// minimum value is 1".
        /// </summary>
        public string Field_Min_Number
        {
            get { return this.GetMessage("Field_Min_Number", "The {0} minimum value is {1}"); }
        }

        /// <summary>
        /// One placeholder for the field label. ("Company") yields "Company is required".
        /// </summary>
        public string Field_Required
        {
            get { return this.GetMessage("Field_Required", "{0} is required"); }
        }

        /// <summary>
        /// ("Name", 50) formats to "Name field exceeds maximum length of 50". The limit comes from
        /// the caller, so one key serves any field and length.
        /// </summary>
        public string Field_Too_Long
        {
            get { return this.GetMessage("Field_Too_Long", "{0} field exceeds maximum length of {1}"); }
        }

        public string Forbidden
        {
            get { return this.GetMessage("Forbidden", "Resource is Forbidden."); }
        }

        public string Forgot_Password_Error
        {
            get { return this.GetMessage("Forgot_Password_Error", "Invalid User or Email."); }
        }

        public string Forgot_Password_NonUniqueEmail
        {
            get { return this.GetMessage("Forgot_Password_NonUniqueEmail", "This email is associated with multiple usernames, please contact customer support."); }
        }

        /// <summary>
        /// Obsolete forwarder, so GeneralError and General_Error both resolve the key
        /// "General_Error".
        /// </summary>
        [Obsolete]
        public string GeneralError
        {
            get { return General_Error; }
        }

        /// <summary>
        /// Shared with the obsolete GeneralError property, so editing this key or default changes
        /// what both names return.
        /// </summary>
        public string General_Error
        {
            get { return this.GetMessage("General_Error", "An error has occurred. We apologize for the inconvenience."); }
        }

        public string HttpContextNotAvailable
        {
            get { return this.GetMessage("HttpContextNotAvailable", "The Http Context is not available."); }
        }

        /// <summary>
        /// Passes a third argument, which GetMessage forwards unchanged to the repository along
        /// with the key and default. The default has no placeholder, but the description allows {0}
        /// for the available quantity. string.Format ignores unused arguments, so passing the
        /// quantity is harmless when the text does not use it.
        /// </summary>
        public string Inventory_AvailableStock
        {
            get { return this.GetMessage("Inventory_AvailableStock", "In Stock", "This message will display throughout the website for products with inventory above the low stock threshold. To show an available quantity amount, use {0} within the message. (Example: '{0} in stock')"); }
        }

        /// <summary>
        /// Same shape as Inventory_AvailableStock. A stored text "Only {0} left in stock" formatted
        /// with 3 reads "Only 3 left in stock", while the default "Low Stock" ignores the argument.
        /// </summary>
        public string Inventory_LowStock
        {
            get { return this.GetMessage("Inventory_LowStock", "Low Stock", "This message will display throughout the website for products with inventory at or below the low stock threshold. To show an available quantity amount, use {0} within the message. (Example: 'Only {0} left in stock')"); }
        }

        /// <summary>
        /// Unlike the two inventory messages above, its description offers no placeholder. A
        /// quantity passed when formatting it would simply be ignored.
        /// </summary>
        public string Inventory_OutofStock
        {
            get { return this.GetMessage("Inventory_OutofStock", "Out of Stock", "The message that will display throughout the website for products that have no inventory in stock."); }
        }

        public string Inventory_AvailableStockPickUp
        {
            // {0} is the available quantity and {1} the pickup warehouse.
            get { return this.GetMessage("Inventory_AvailableStockPickUp", "In Stock at {1}"); }
        }

        /// <summary>
        /// The default uses only {1}, so formatting it needs at least two arguments even though {0}
        /// never appears. With a single argument, string.Format throws FormatException for the
        /// missing index 1.
        /// </summary>
        public string Inventory_LowStockPickUp
        {
            get { return this.GetMessage("Inventory_LowStockPickUp", "Low Stock at {1}"); }
        }

        public string Inventory_OutofStockPickUp
        {
            // {0} is the pickup warehouse.
            get { return this.GetMessage("Inventory_OutofStockPickUp", "Out of Stock at {0}"); }
        }

        public string Inventory_SignInForAvailability
        {
            get { return this.GetMessage("Inventory_SignInForAvailability", "Sign in to see availability"); }
        }

        public string Brand_NotFound
        {
            get { return this.GetMessage("Brand_NotFound", "The brand requested cannot be found."); }
        }

        public string Field_Value_Invalid
        {
            // {0} is the field and {1} the value given.
            get { return this.GetMessage("Field_Value_Invalid", "{0} value {1} is invalid"); }
        }

        public string InvalidConfiguration
        {
            get { return this.GetMessage("InvalidConfiguration", "The configuration is invalid."); }
        }

        /// <summary>
        /// Same default as TellAFriend_Error under its own key, so the two share-failure texts can
        /// diverge.
        /// </summary>
        public string Entity_Share_Error
        {
            get { return this.GetMessage("Entity_Share_Error", "Email was not successfully sent, please verify form inputs."); }
        }

        public string Invoice_Share_Message
        {
            get { return this.GetMessage("Invoice_Share_Message", "I would like to share invoice # {0} with you."); }
        }

        /// <summary>
        /// Two placeholders filled in sentence order. Arguments "A" and "B" read "A is sharing B".
        /// </summary>
        public string Invoice_Share_Subject_Text
        {
            get { return this.GetMessage("Invoice_Share_Subject_Text", "{0} is sharing {1}"); }
        }

        /// <summary>
        /// Same default as TellAFriend_Success under its own key.
        /// </summary>
        public string Entity_Share_Success
        {
            get { return this.GetMessage("Entity_Share_Success", "An email was successfully sent."); }
        }

        public string InvoiceHistory_Not_Found
        {
            get { return this.GetMessage("InvoiceHistory_Not_Found", "InvoiceHistory not found."); }
        }

        public string JobQuote_AccessDenied
        {
            get { return this.GetMessage("JobQuote_AccessDenied", "You do not have access to this job quote."); }
        }

        /// <summary>
        /// Same default as Rfq_InvalidQty under a separate key, so job-quote and quote wording can
        /// change independently.
        /// </summary>
        public string JobQuote_IncorrectQty
        {
            get { return this.GetMessage("JobQuote_IncorrectQty", "Quantity range is not valid."); }
        }

        public string JobQuote_NotFound
        {
            get { return this.GetMessage("JobQuote_NotFound", "The job quote requested cannot be found."); }
        }

        /// <summary>
        /// ("coupons") yields "Multiple coupons not allowed.". The noun comes entirely from the
        /// caller.
        /// </summary>
        public string Multiple_Not_Allowed
        {
            get { return this.GetMessage("Multiple_Not_Allowed", "Multiple {0} not allowed."); }
        }

        public string NoLanguageForWebsite
        {
            get { return this.GetMessage("NoLanguageForWebsite", "There are no Languages set up for this Website."); }
        }

        /// <summary>
        /// ("Feature") yields "Feature not enabled.". This generic template lets one key cover many
        /// subjects.
        /// </summary>
        public string Not_Enabled
        {
            get { return this.GetMessage("Not_Enabled", "{0} not enabled."); }
        }

        /// <summary>
        /// ("Product") gives "Product not found.", the same English as Product_NotFound. The two
        /// are still stored and translated under separate keys.
        /// </summary>
        public string Not_Found
        {
            get { return this.GetMessage("Not_Found", "{0} not found."); }
        }

        /// <summary>
        /// Generic template with one subject argument. ("Export") reads "Export not supported.".
        /// </summary>
        public string Not_Supported
        {
            get { return this.GetMessage("Not_Supported", "{0} not supported."); }
        }

        public string OrderApproval_BuyerWithoutApprover
        {
            get { return this.GetMessage("OrderApproval_BuyerWithoutApprover", "We're sorry, but you are limited from placing this order and you are not currently assigned an approver. Please save your order and contact your internal administrator."); }
        }

        public string OrderApproval_UnableToApprove
        {
            get { return this.GetMessage("OrderApproval_UnableToApprove", "Current user cannot approve requested order."); }
        }

        public string OrderUpload_CancellationSuccessful
        {
            get { return this.GetMessage("OrderUpload_CancellationSuccessful", "Cancellation Successful"); }
        }

        /// <summary>
        /// First half of a split sentence. The trailing space after "our " and the unclosed
        /// parenthesis expect other content between this part and Part2 to finish the phrase.
        /// </summary>
        public string OrderUpload_Instructions_Line1_Part1
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line1_Part1", "Create a spreadsheet (or start with our "); }
        }

        /// <summary>
        /// The leading space joins this part to whatever is placed after Part1. Trimming it would
        /// run the words together.
        /// </summary>
        public string OrderUpload_Instructions_Line1_Part2
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line1_Part2", " with the following:"); }
        }

        public string OrderUpload_Instructions_Line2
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line2", "First column - add item #s or customer part #s."); }
        }

        public string OrderUpload_Instructions_Line3
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line3", "Second column - add quantities (optional)."); }
        }

        public string OrderUpload_Instructions_Line4
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line4", "Third column - add unit of measure (optional)."); }
        }

        public string OrderUpload_Instructions_Line5
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line5", "Column headings can be added in the first row (optional)."); }
        }

        public string OrderUpload_Instructions_Line6
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line6", "Save the file in XLS, XLSX or CSV format."); }
        }

        public string OrderUpload_Instructions_Line7
        {
            get { return this.GetMessage("OrderUpload_Instructions_Line7", "Select the file to upload and click Upload Order."); }
        }

        public string OrderUpload_Instructions_Line8
        {
            // The row count is literal text, not a placeholder. It does not follow any limit value
            // used elsewhere.
            get { return this.GetMessage("OrderUpload_Instructions_Line8", "There is a file maximum of 500 rows."); }
        }

        public string OrderUpload_Instructions_UploadExcel
        {
            get { return this.GetMessage("OrderUpload_Instructions_UploadExcel", "Upload an Excel (.xls or .xlsx) or CSV (Comma-Separated Values) file to quickly add items to your cart."); }
        }

        /// <summary>
        /// States "the limit" without a number, unlike Line8, so it stays correct whatever the
        /// limit is.
        /// </summary>
        public string OrderUpload_RowsLimitExceeded
        {
            get { return this.GetMessage("OrderUpload_RowsLimitExceeded", "The uploaded file exceeds the limit."); }
        }

        public string OrderUpload_UploadError
        {
            get { return this.GetMessage("OrderUpload_UploadError", "The file could not be uploaded, please review the instructions and file for any issue."); }
        }

        public string Product_NotFound
        {
            get { return this.GetMessage("Product_NotFound", "Product not found."); }
        }

        public string ProductCompare_NoProducts
        {
            get { return this.GetMessage("ProductCompare_NoProducts", "There are no products to compare."); }
        }

        public string ProductionCompare_MaximumItemsReached
        {
            // The maximum of six is written into the text instead of passed as a placeholder. It
            // does not follow any limit enforced elsewhere.
            get { return this.GetMessage("ProductionCompare_MaximumItemsReached", "You have reached the maximum number of items (6)."); }
        }

        public string ProductionCompare_MaximumItemsReachedSubText
        {
            get { return this.GetMessage("ProductionCompare_MaximumItemsReachedSubText", "Please 'Compare' or remove items."); }
        }

        public string Promotion_AlreadyApplied
        {
            get { return this.GetMessage("Promotion_AlreadyApplied", "Promotion already applied."); }
        }

        public string Promotion_AlreadyUsed
        {
            get { return this.GetMessage("Promotion_AlreadyUsed", "Promotion already used."); }
        }

        public string Promotion_FreeProduct
        {
            get { return this.GetMessage("Promotion_FreeProduct", "Free!"); }
        }

        public string Promotion_InvalidCode
        {
            get { return this.GetMessage("Promotion_InvalidCode", "Invalid Promotion Code."); }
        }

        public string Promotion_Not_Available
        {
            get { return this.GetMessage("Promotion_Not_Available", "Promotion is no longer available."); }
        }

        public string Promotion_Unavailable_OrderTotal
        {
            get { return this.GetMessage("Promotion_Unavailable_OrderTotal", "Promotion is unavailable."); }
        }

        public string Quantity_Too_Small
        {
            // Names the QtyOrdered field and a delete method directly. Any rename of those needs a
            // matching change to this default text.
            get { return this.GetMessage("Quantity_Too_Small", "QtyOrdered field should be greater than 0. To remove line, call delete method."); }
        }

        public string QuickOrder_CannotOrderConfigurable
        {
            get { return this.GetMessage("QuickOrder_CannotOrderConfigurable", "Cannot quick order configurable products"); }
        }

        public string QuickOrder_CannotOrderStyled
        {
            get { return this.GetMessage("QuickOrder_CannotOrderStyled", "Product requires styling."); }
        }

        public string QuickOrder_EnterProductName
        {
            get { return this.GetMessage("QuickOrder_EnterProductName", "Enter a product name."); }
        }

        public string QuickOrder_Instructions
        {
            get { return this.GetMessage("QuickOrder_Instructions", "To add an item to your quick order form, search by keyword or item # then click on the item."); }
        }

        public string QuickOrder_NotEnoughQuantity
        {
            get { return this.GetMessage("QuickOrder_NotEnoughQuantity", "Not enough quantity in stock - details in cart"); }
        }

        public string QuickOrder_OrderUpload_AddToCartError
        {
            get { return this.GetMessage("QuickOrder_OrderUpload_AddToCartError", "The following items have issue"); }
        }

        public string QuickOrder_ProductIsUnavailable
        {
            get { return this.GetMessage("QuickOrder_ProductIsUnavailable", "Product is unavailable."); }
        }

        public string RealTimePricing_NoProductsFound
        {
            get { return this.GetMessage("RealTimePricing_NoProductsFound", "There were no products found for real time pricing call."); }
        }

        public string RealTimePricing_PriceLoadFailed
        {
            get { return this.GetMessage("RealTimePricing_PriceLoadFailed", "Price Not Available"); }
        }

        public string RealTimePricing_ServiceDown
        {
            get { return this.GetMessage("RealTimePricing_ServiceDown", "The external pricing source is not available."); }
        }

        public string RealTimePricing_ServiceTimedOut
        {
            get { return this.GetMessage("RealTimePricing_ServiceTimedOut", "The call to the external pricing source timed out."); }
        }

        public string Requisition_ItemDeleted
        {
            get { return this.GetMessage("Requisition_ItemDeleted", "Requisition item has been deleted"); }
        }

        public string Requisition_ItemUpdated
        {
            get { return this.GetMessage("Requisition_ItemUpdated", "Requisition item has been updated"); }
        }

        public string Requisition_OrderLineDeleted
        {
            get { return this.GetMessage("Requisition_OrderLineDeleted", "All requisitions for this item has been removed. The orderline has been removed."); }
        }

        public string ResetPassword_Instructions
        {
            get { return this.GetMessage("ResetPassword_Instructions", "Enter your username and we'll send you an email that will allow you to reset your password."); }
        }

        public string ResetPassword_ResetPasswordEmailSent
        {
            get { return this.GetMessage("ResetPassword_ResetPasswordEmailSent", "If an account matches the username entered, an email will be sent to the associated email address with instructions on how to reset your password shortly. If you do not receive an email, please contact customer service."); }
        }

        public string ReviewAndPay_NoCarriersFound
        {
            get { return this.GetMessage("ReviewAndPay_NoCarriersFound", "Unable to retrieve shipping carriers."); }
        }

        public string ReviewAndPay_PONumber_Required
        {
            get { return this.GetMessage("ReviewAndPay_PONumber_Required", "PO Number is required."); }
        }

        public string ReviewAndPay_SignIn_TimedOut
        {
            get { return this.GetMessage("ReviewAndPay_SignIn_TimedOut", "Sign in timed out."); }
        }

        public string Rfq_AccessDenied
        {
            get { return this.GetMessage("Rfq_AccessDenied", "You do not have access to this quote."); }
        }

        public string Rfq_CartNotificationMessage
        {
            get { return this.GetMessage("Rfq_CartNotificationMessage", "Items in your cart will not be added to your quote order. You will be able to continue shopping and purchase these items after accepting your quote."); }
        }

        public string Rfq_EmptyQuoteMessage
        {
            get { return this.GetMessage("Rfq_EmptyQuoteMessage", "There are currently no items in your quote."); }
        }

        public string Rfq_GhostMessage
        {
            get { return this.GetMessage("Rfq_GhostMessage", "Write a message..."); }
        }

        public string Rfq_InvalidDiscount
        {
            get { return this.GetMessage("Rfq_InvalidDiscount", "Price(s) on one or more items do not meet the minimum, please reduce the discount."); }
        }

        public string Rfq_InvalidLinePrice
        {
            get { return this.GetMessage("Rfq_InvalidLinePrice", "Price does not meet the minimum."); }
        }

        public string Rfq_InvalidPrice
        {
            get { return this.GetMessage("Rfq_InvalidPrice", "Price on one or more items does not meet the minimum."); }
        }

        public string Rfq_InvalidQty
        {
            get { return this.GetMessage("Rfq_InvalidQty", "Quantity range is not valid."); }
        }

        public string Rfq_Job_Name_required
        {
            get { return this.GetMessage("Rfq_Job_Name_required", "Job Name is required to create a Quote."); }
        }

        public string Rfq_NoExpirationDate
        {
            get { return this.GetMessage("Rfq_NoExpirationDate", "Please enter an expiration date."); }
        }

        public string Rfq_NoJobsMessage
        {
            get { return this.GetMessage("Rfq_NoJobsMessage", "No jobs found."); }
        }

        public string Rfq_NoQuotesMessage
        {
            get { return this.GetMessage("Rfq_NoQuotesMessage", "No quotes found."); }
        }

        /// <summary>
        /// Obsolete forwarder, so Rfq_NotFound reads the key "Rfq_OrderNotFound".
        /// </summary>
        [Obsolete]
        public string Rfq_NotFound
        {
            get { return Rfq_OrderNotFound; }
        }

        /// <summary>
        /// Shared with the obsolete Rfq_NotFound, so editing this key or default changes what both
        /// return.
        /// </summary>
        public string Rfq_OrderNotFound
        {
            get { return this.GetMessage("Rfq_OrderNotFound", "The quote requested cannot be found."); }
        }

        public string Rfq_PastExpirationDate
        {
            get { return this.GetMessage("Rfq_PastExpirationDate", "Expiration date is in the past, are you sure you want to submit the quote?"); }
        }

        public string Rfq_QtyNotInRangeMessage
        {
            get { return this.GetMessage("Rfq_QtyNotInRangeMessage", "Quantity does not meet range quoted."); }
        }

        public string Rfq_QuoteLine_NotFound
        {
            get { return this.GetMessage("Rfq_QuoteLine_NotFound", "The quote line requested cannot be found."); }
        }

        public string Rfq_QuoteLine_QtyGreaterThanMaxQty
        {
            get { return this.GetMessage("Rfq_QuoteLine_QtyGreaterThanMaxQty", "The quote line quantity requested is greater that max quantity."); }
        }

        public string Rfq_QuoteOrderHeader
        {
            get { return this.GetMessage("Rfq_QuoteOrderHeader", "This quote will replace any item quotes you may have already priced."); }
        }

        public string Rfq_QuoteRequiredMsg
        {
            get { return this.GetMessage("Rfq_QuoteRequiredMsg", "There are item(s) that require a price quote."); }
        }

        public string Rfq_Requires_Quote_InCartMessage
        {
            get { return this.GetMessage("Rfq_Requires_Quote_InCartMessage", "There were items in your cart that required a price quote. Would you like to request a quote for these items?"); }
        }

        public string Rfq_TooltipMessage
        {
            get { return this.GetMessage("Rfq_TooltipMessage", "To obtain a price quote, add this item to your cart and select 'Request a Quote' from the cart page. You can request a quote for multiple items."); }
        }

        public string Rfq_UserIsRequired
        {
            get { return this.GetMessage("Rfq_UserIsRequired", "User is required to create a Quote."); }
        }

        public string Rma_Terms_Of_Service
        {
            get { return this.GetMessage("Rma_Terms_Of_Service", "By clicking 'Send Return Request' you are agreeing to Terms of Service."); }
        }

        public string Rma_No_Quantity_Given
        {
            get { return this.GetMessage("Rma_No_Quantity_Given", "Please provide a return quantity for at least one item."); }
        }

        /// <summary>
        /// The item goes in {0} and the line number in {1}. ("Widget", 2) gives "Please provide a
        /// return quantity for Widget on line number 2.".
        /// </summary>
        public string Rma_Provide_Return_Quantity
        {
            get { return this.GetMessage("Rma_Provide_Return_Quantity", "Please provide a return quantity for {0} on line number {1}."); }
        }

        /// <summary>
        /// Same argument order as Rma_Provide_Return_Quantity: item first, then line number.
        /// </summary>
        public string Rma_Provide_Return_Reason
        {
            get { return this.GetMessage("Rma_Provide_Return_Reason", "Please provide a return reason for {0} on line number {1}."); }
        }

        /// <summary>
        /// Same item-then-line order as the two RMA templates above, so one argument pair fits all
        /// three messages.
        /// </summary>
        public string Rma_Return_Quantity_Too_High
        {
            get { return this.GetMessage("Rma_Return_Quantity_Too_High", "The requested return quantity for {0} on line number {1} is more than the quantity ordered."); }
        }

        public string SignIn_SessionExpiredOnCheckout
        {
            get { return this.GetMessage("SignIn_SessionExpiredOnCheckout", "Your session has expired, please sign in to submit your order."); }
        }

        /// <summary>
        /// Similar to Address_SignMeUp in meaning but under its own key, so the two texts are
        /// edited and translated separately.
        /// </summary>
        public string SignIn_Sign_Up_Newsletter
        {
            get { return this.GetMessage("SignIn_Sign_Up_Newsletter", "Sign me up for newsletters and product updates."); }
        }

        public string SignIn_NoShipToAndCantCreate
        {
            get { return this.GetMessage("SignIn_NoShipToAndCantCreate", "This bill to cannot be used because there is no associated ship to. Please contact customer support."); }
        }

        public string SignInInfo_EmailPassword_Combination
        {
            get { return this.GetMessage("SignInInfo_EmailPassword_Combination", "Invalid Email/Password combination"); }
        }

        public string SignInInfo_InvalidCustomerOrShipTo
        {
            get { return this.GetMessage("SignInInfo_InvalidCustomerOrShipTo", "Invalid Customer/ShipTo combination"); }
        }

        /// <summary>
        /// Same default as CreateNewAccountInfo_Password_Required under a different key.
        /// </summary>
        public string SignInInfo_Password_Required
        {
            get { return this.GetMessage("SignInInfo_Password_Required", "Password is required"); }
        }

        public string SignInInfo_User_IsDeactivated
        {
            get { return this.GetMessage("SignInInfo_User_IsDeactivated", "Account has been deactivated"); }
        }

        public string SignInInfo_UserLockedOut
        {
            get { return this.GetMessage("SignInInfo_UserLockedOut", "Account is locked out"); }
        }

        public string SignInInfo_UserName_Required
        {
            get { return this.GetMessage("SignInInfo_UserName_Required", "Username is required"); }
        }

        public string SignInInfo_UserNamePassword_ChangeRequired
        {
            get { return this.GetMessage("SignInInfo_UserNamePassword_ChangeRequired", "Password change required"); }
        }

        public string SignInInfo_UserNamePassword_Combination
        {
            get { return this.GetMessage("SignInInfo_UserNamePassword_Combination", "Invalid Username/Password combination"); }
        }

        public string SignInInfo_UserNotAllowedForWebsite
        {
            get { return this.GetMessage("SignInInfo_UserNotAllowedForWebsite", "You may not sign into this website using this username. Please contact customer support."); }
        }

        public string StyledProduct_WrongUnitOfMeasure
        {
            // The default opens with a space and has no subject, so it works as a suffix after the
            // caller's own text. "Box" followed by this reads "Box is not available for this
            // variant.".
            get { return this.GetMessage("StyledProduct_WrongUnitOfMeasure", " is not available for this variant."); }
        }

        /// <summary>
        /// Same default as Entity_Share_Error under a separate key.
        /// </summary>
        public string TellAFriend_Error
        {
            get { return this.GetMessage("TellAFriend_Error", "Email was not successfully sent, please verify form inputs."); }
        }

        /// <summary>
        /// Same default as Entity_Share_Success under a separate key.
        /// </summary>
        public string TellAFriend_Success
        {
            get { return this.GetMessage("TellAFriend_Success", "An email was successfully sent."); }
        }

        public string UpdateAccountInfo_EmailAddress_ValidEmail
        {
            get { return this.GetMessage("UpdateAccountInfo_EmailAddress_ValidEmail", "Email Address is invalid"); }
        }

        public string UpdateAccountInfo_Unable_To_Unsubscribe_From_Cart_Reminders
        {
            get { return this.GetMessage("UpdateAccountInfo_Unable_To_Unsubscribe_From_Cart_Reminders", "Unable to unsubscribe from cart reminders."); }
        }

        public string User_Admin_Default_ShipTo_Required
        {
            get { return this.GetMessage("User_Admin_Default_ShipTo_Required", "Default Ship To must be assigned."); }
        }

        public string User_Not_Found
        {
            get { return this.GetMessage("User_Not_Found", "User not found."); }
        }

        /// <summary>
        /// Obsolete forwarder, so it reads the key "User_Admin_Approver_Role_Required". The older
        /// User_Setup name is never used as a key.
        /// </summary>
        [Obsolete]
        public string User_Setup_ApproverRoleRequired
        {
            get { return User_Admin_Approver_Role_Required; }
        }

        public string User_Admin_Approver_Role_Required
        {
            get { return this.GetMessage("User_Admin_Approver_Role_Required", "Approver is required for this role."); }
        }

        /// <summary>
        /// Obsolete forwarder, so it reads the key "User_Admin_Info_FirstName_Required" rather than
        /// a User_Setup key.
        /// </summary>
        [Obsolete]
        public string User_Setup_FirstName_Required
        {
            get { return User_Admin_Info_FirstName_Required; }
        }

        public string User_Admin_Info_FirstName_Required
        {
            get { return this.GetMessage("User_Admin_Info_FirstName_Required", "First Name is required."); }
        }

        /// <summary>
        /// Obsolete forwarder, so it reads the key "User_Admin_Info_LastName_Required" rather than
        /// a User_Setup key.
        /// </summary>
        [Obsolete]
        public string User_Setup_LastName_Required
        {
            get { return User_Admin_Info_LastName_Required; }
        }

        public string User_Admin_Info_LastName_Required
        {
            get { return this.GetMessage("User_Admin_Info_LastName_Required", "Last Name is required."); }
        }

        /// <summary>
        /// Obsolete forwarder, so it reads the key "User_Admin_Role_Required" rather than a
        /// User_Setup key.
        /// </summary>
        [Obsolete]
        public string User_Setup_Role_Required
        {
            get { return User_Admin_Role_Required; }
        }

        public string User_Admin_Role_Required
        {
            get { return this.GetMessage("User_Admin_Role_Required", "User Role is required."); }
        }

        public string User_Admin_EmailNotSent
        {
            // The default contains an HTML strong element. Whether it shows as bold or as literal
            // tags depends on how the consumer outputs the string, and a reworded or translated
            // text has to keep the tag pair intact.
            get { return this.GetMessage("User_Admin_EmailNotSent", "Activation email has <strong>not</strong> been sent."); }
        }

        public string User_Admin_EmailSent
        {
            get { return this.GetMessage("User_Admin_EmailSent", "Activation email has been sent."); }
        }

        public string UserProfile_For_Identity_Not_Found
        {
            get { return this.GetMessage("UserProfile_For_Identity_Not_Found", "User Profile for valid identity was not found."); }
        }

        public string Wishlist_Enter_New_Wishlist_Name
        {
            get { return this.GetMessage("Wishlist_Enter_New_Wishlist_Name", "Select a list or enter a new wishlist name."); }
        }

        public string WishList_Line_NotFound
        {
            get { return this.GetMessage("WishList_Line_NotFound", "The wishlist line requested cannot be found."); }
        }

        public string Wishlist_Must_Sign_In
        {
            // The default contains an anchor element with an href and attributes written as they
            // stand. The backslash-escaped quotes are C# string escapes, so the text handed to the
            // repository contains plain double quotes.
            get { return this.GetMessage("Wishlist_Must_Sign_In", "You must <a href=\"/RedirectTo/SignInPage\" braretia-redirect-to-sign-in return-to-url=\"true\">sign in</a> to your account to manage your wishlists"); }
        }

        public string Wishlist_Name_Required
        {
            // {0} is the noun placed before "Name". "Wishlist" gives "Wishlist Name is Required".
            get { return this.GetMessage("Wishlist_Name_Required", "{0} Name is Required"); }
        }

        public string WishLists_NoItemsInList
        {
            get { return this.GetMessage("WishLists_NoItemsInList", "There are currently no items in the selected WishList."); }
        }

        public string WishList_NotFound
        {
            get { return this.GetMessage("WishList_NotFound", "The wishlist requested cannot be found."); }
        }

        public string WishLists_NoWishlistsFound
        {
            get { return this.GetMessage("WishLists_NoWishlistsFound", "No Wishlist found."); }
        }

        public string WishLists_ProductAdded
        {
            get { return this.GetMessage("WishLists_ProductAdded", "Product successfully added to your wishlist"); }
        }

        /// <summary>
        /// ("Cart") formats to "Please, reload Cart page.".
        /// </summary>
        public string Action_Reload_Page
        {
            get { return this.GetMessage("Action_Reload_Page", "Please, reload {0} page."); }
        }

        public string ReCaptcha_RequiredErrorMessage
        {
            get { return this.GetMessage("ReCaptcha_RequiredErrorMessage", "Please confirm that you are not a robot."); }
        }

        public string SavedPayments_CardAlreadyExists
        {
            get { return this.GetMessage("SavedPayments_CardAlreadyExists", "This card is already saved."); }
        }

        public string StorePaymentProfileFailed
        {
            get { return this.GetMessage("StorePaymentProfileFailed", "The payment profile could not be saved."); }
        }

        public string Vmi_VmiNotEnabled_BadRequest
        {
            get { return this.GetMessage("Vmi_VmiNotEnabled_BadRequest", "Vendor managed inventory is not enabled."); }
        }

        public string Cart_AlternateCart_InvalidCustomer
        {
            get { return this.GetMessage("Cart_AlternateCart_InvalidCustomer", "The cart can only hold products for one customer; this VMI location belongs to another."); }
        }

        public string VmiLocationUpload_NoLocationsFoundToAdd
        {
            get { return this.GetMessage("VmiLocationUpload_NoLocationsFoundToAdd", "No locations were found to add."); }
        }

        public string Vmi_BinCountNotFound
        {
            get { return this.GetMessage("Vmi_BinCountNotFound", "Bin count not found."); }
        }

        public string Vmi_EmptyCount_BadRequest
        {
            get { return this.GetMessage("Vmi_EmptyCount_BadRequest", "A count is required."); }
        }

        public string Vmi_EmptyNote_BadRequest
        {
            get { return this.GetMessage("Vmi_EmptyNote_BadRequest", "A note is required."); }
        }

        public string Vmi_NegativeCount_BadRequest
        {
            get { return this.GetMessage("Vmi_NegativeCount_BadRequest", "A count cannot be negative."); }
        }

        public string Vmi_ProductNotInBin_BadRequest
        {
            get { return this.GetMessage("Vmi_ProductNotInBin_BadRequest", "The product is not in this bin."); }
        }

        public string Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty
        {
            get { return this.GetMessage("Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty", "The minimum quantity must be less than or equal to the maximum quantity."); }
        }

        public string Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero
        {
            get { return this.GetMessage("Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero", "The minimum quantity must be greater than zero."); }
        }

        public string Vmi_VmiBinNotFound
        {
            get { return this.GetMessage("Vmi_VmiBinNotFound", "VMI bin not found."); }
        }

        public string Vmi_VmiBinNumberMustBeLessThanOrEqualTo25Characters
        {
            // The 25-character figure is literal text in both the key and the default. Neither
            // follows a limit value defined elsewhere.
            get { return this.GetMessage("Vmi_VmiBinNumberMustBeLessThanOrEqualTo25Characters", "The bin number must be 25 characters or less."); }
        }

        public string Vmi_VmiBinWithAnyProductAlreadyExists
        {
            // The location goes in {0} and the bin in {1}, in sentence order. ("A1", "B2") yields
            // "Location A1 already has a bin B2.".
            get { return this.GetMessage("Vmi_VmiBinWithAnyProductAlreadyExists", "Location {0} already has a bin {1}."); }
        }

        public string Vmi_VmiBinsFromMultipleLocations_BadRequest
        {
            get { return this.GetMessage("Vmi_VmiBinsFromMultipleLocations_BadRequest", "The cart can only hold products from the bins of one VMI location."); }
        }

        public string Vmi_VmiLocationDuplicate
        {
            get { return this.GetMessage("Vmi_VmiLocationDuplicate", "A VMI location with this name already exists for this customer."); }
        }

        public string Vmi_VmiLocationNotFound
        {
            get { return this.GetMessage("Vmi_VmiLocationNotFound", "VMI location not found."); }
        }

        public string Vmi_VmiNoteNotFound
        {
            get { return this.GetMessage("Vmi_VmiNoteNotFound", "VMI note not found."); }
        }

        /// <summary>
        /// Replaces the shared instance for every later read of Current, storing the argument as
        /// given with no check. Nothing here coordinates the swap with threads that are reading
        /// Current at the same moment.
        /// </summary>
        public static void SetCurrent(MessageProvider messageProvider)
        {
            Current = messageProvider;
        }

        /// <summary>
        /// Returns the translated message for one key, and the description defaults to an empty
        /// string. The normal path goes repository entity, then translation. Only
        /// WebSiteForDomainNotFoundException switches to the cache-or-default path. Any other
        /// exception from the services, the repository or the translation leaves this method.
        /// </summary>
        public virtual string GetMessage(string name, string defaultValue, string description = "")
        {
            // The three services are resolved outside the try, so a failure to resolve any of them
            // is not caught below. They are fetched anew on each call, which means every property
            // read repeats these lookups.
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            var entityTranslationService = DependencyLocator.Current.GetInstance<IEntityTranslationService>();
            // Resolved even on the normal path, although only the catch block uses it.
            var entityCacheManager = DependencyLocator.Current.GetInstance<IEntityCacheManager>();

            try
            {
                // The website id scopes the stored message to the current site. The catch handles
                // WebSiteForDomainNotFoundException thrown anywhere in this try block, and reading
                // the current site's id is its first step.
                var websiteId = SiteContext.Current.WebsiteDto.Id;
                // Passes the key, default, website id and description so the repository has what
                // it needs to get or create the cached entry by name. The text finally returned
                // comes from the entity it hands back, not from the defaultValue literal.
                var applicationMessage = unitOfWork.GetTypedRepository<IApplicationMessageRepository>().GetOrCreateCachedByName(name, defaultValue, websiteId, description);
                // The lambda names the Message property of the ApplicationMessage as the value for
                // the translation service to translate.
                return entityTranslationService.TranslateProperty(applicationMessage, o => o.Message);
            }
            catch (WebSiteForDomainNotFoundException)
            {
                // Fallback when no website is found. It reads the cache by key alone, with no
                // website id and no translation, and the null-coalescing operator returns
                // defaultValue when the cache has nothing for the key. Nothing is created on this
                // path.
                return entityCacheManager.GetEntityCacheValue<ApplicationMessage>(name) ?? defaultValue;
            }
        }
    }
}
