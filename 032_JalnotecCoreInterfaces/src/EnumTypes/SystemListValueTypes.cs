namespace Jalnotec.Core.Interfaces.EnumTypes
{
    /// <summary>
    /// These are const, so a changed value stays compiled into calling assemblies until they are
    /// rebuilt.
    /// </summary>
    public sealed class SystemListValueTypes
    {
        /// <summary>
        /// The unique identifier of the "Credit Card Type Mapping" system list.
        /// </summary>
        public const string CreditCardTypeMapping = "CreditCardTypeMapping";
        /// <summary>
        /// The unique identifier of the "Translation Source" system list.
        /// </summary>
        public const string TranslationSource = "TranslationSource";

        /// <summary>
        /// Root names the list itself, while CrossSell and Accessory are item keys inside that
        /// list, not separate lists.
        /// </summary>
        public class Product
        {
            /// <summary>
            /// The unique identifier of the "ProductRelationship" system list.
            /// </summary>
            public const string Root = "ProductRelationship";

            /// <summary>
            /// The unique identifier of the "CrossSell" value list item with "ProductRelationship" system list.
            /// </summary>
            public const string CrossSell = "CrossSell";

            /// <summary>
            /// The unique identifier of the "Accessory" value list item with "ProductRelationship" system list.
            /// </summary>
            public const string Accessory = "Accessory";
        }
    }
}
