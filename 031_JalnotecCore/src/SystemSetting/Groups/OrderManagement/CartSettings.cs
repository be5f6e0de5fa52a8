/*
 * Defines the cart settings group of order management at group SortOrder 2. Its fields cover cart
 * display switches, order upload, saved orders, retention of carts and abandoned carts, the
 * repricing interval and how long the add-to-cart popup shows. No field sets SortOrder. The four
 * int fields are the only ones marked IsGlobal true. Each getter returns GetValue with a literal
 * of its type.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
	[SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
		Label = "Cart",
		Description = "",
		SortOrder = 2)]
	public class CartSettings : BaseSettingsGroup
	{
		[SettingsField(
			DisplayName = "Show Order Line Notes",
			Description = "If Yes, display the order line notes field on the cart page.",
			IsGlobal = false)]
		public virtual bool ShowOrderLineNotes
		{
		    get { return GetValue(true); }
		}

		/// <summary>
		/// LineItemCount is the value passed. Following the description, one line of 50 units shows
		/// 1 under LineItemCount and 50 under TotalItemQty.
		/// </summary>
		[SettingsField(
			DisplayName = "Mini-Cart Quantity Display",
			Description = "Determines what number appears in the website mini-cart. If TotalItemQty, the total of all items on all lines displays. If LineItemCount the number of lines will display (50 quantity of a single product will display as 1).",
			IsGlobal = false)]
		[PossibleValuesForEnum(typeof(MiniCartDisplayType))]
		public virtual MiniCartDisplayType TotalCountDisplay
		{
		    get { return GetValue(MiniCartDisplayType.LineItemCount); }
		}
		[SettingsField(
			DisplayName = "Order Upload",
			Description = "If On, users can access order upload via an Upload an Order link that will display in the Quick Order widget and Quick Order page.",
			IsGlobal = false)]
		[ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
		public virtual bool OrderUploadEnabled
		{
			get { return GetValue(true); }
		}

		[SettingsField(
			DisplayName = "Saved Orders",
			Description = "If On, users will be able to use the save order feature in the cart. Saved orders will be accessible within My Account and can be converted to orders and checked out.",
			IsGlobal = false)]
		[ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
		public virtual bool SavedOrdersEnabled
		{
			get { return GetValue(true); }
		}

		/// <summary>
		/// MinValue 1 rules out zero days here. Going by the two descriptions and the literals 7
		/// and 90, an untouched cart turns abandoned after 7 days and is deleted about 90 days
		/// later, with each step waiting for the next nightly maintenance run.
		/// </summary>
		[SettingsField(
			DisplayName = "Number of Days to Retain Items in Cart",
			Description = "Number of days before carts are converted to abandoned carts. After this number of days the cart will be converted after the next nightly maintenance job is run.",
			IsGlobal = true,
			MinValue = 1)]
		public virtual int RetentionDays
		{
			get
			{
                return this.GetValue(7);
            }
		}

        /// <summary>
        /// MinValue here is 0, not 1, and the description gives 0 a meaning: abandoned carts are
        /// deleted on the next nightly run.
        /// </summary>
        [SettingsField(
            DisplayName = "Number of Days to Retain Abandoned Carts",
            Description = "Number of days before abandoned carts are deleted. If this is set to \'0\' they will be deleted the next time nightly maintenance is run.",
            IsGlobal = true,
            MinValue = 0)]
        public virtual int AbandonedCartRetentionDays
        {
            get
            {
                return this.GetValue(90);
            }
        }

        /// <summary>
        /// The popup switched on here stays up for the time set in AddToCartPopupTimeout below.
        /// </summary>
        [SettingsField(
			DisplayName = "Show Add To Cart Confirmation Popup",
			Description = "If Yes, a modal will display each time a product is added to the cart.",
			IsGlobal = false)]
		public virtual bool ShowAddConfirmation
		{
            get
            {
                return this.GetValue(true);
            }
		}

		/// <summary>
		/// false is passed here, while four of the six bool switches in this group pass true.
		/// </summary>
		[SettingsField(
			DisplayName = "Show Tax & Shipping Amount in Cart",
			Description = "If Yes, tax and shipping charges will display in the cart.",
			IsGlobal = false)]
		public virtual bool ShowTaxAndShipping
		{
			get{return GetValue(false);}
		}

		/// <summary>
		/// With false, adding a product that is already in the cart increments its quantity instead
		/// of replacing it.
		/// </summary>
		[SettingsField(
			DisplayName = "Replace Total Quantity on Duplicate Add to Cart",
			Description = "If Yes, adding the same product to cart multiple times will replace it with the quantity from the last add to cart action. (5 of product in cart; 1 of product added to cart; Qty in cart = 1) If No, the quantity in cart will increment when the same product is added multiple times. (5 of product in cart; 1 of product added to cart; Qty in cart = 6).",
			IsGlobal = false)]
		public virtual bool ReplaceOnAdd
		{
			get { return GetValue(false); }
		}

        /// <summary>
        /// MinValue 1 rules out zero and negative intervals, and 15 minutes is the value passed.
        /// </summary>
        [SettingsField(
          DisplayName = "Number of Minutes Before Repricing Cart",
          Description = "Number of minutes before carts are repriced.",
          IsGlobal = true,
          MinValue = 1)]
        public virtual int MinutesBeforeRecalculation
        {
            get
            {
                return GetValue(15);
            }
        }

		/// <summary>
		/// The value is in milliseconds, so the literal 3000 is three seconds. Unlike the other int
		/// fields in this group, it has no MinValue.
		/// </summary>
		[SettingsField(
			DisplayName = "Number of Milliseconds to Display Add to Cart Popup",
			Description = "Number of millseconds to display the add to cart confirmation popup.",
			IsGlobal = true)]
		public virtual int AddToCartPopupTimeout
		{
			get
			{
				return GetValue(3000);
			}
		}
	}
}
