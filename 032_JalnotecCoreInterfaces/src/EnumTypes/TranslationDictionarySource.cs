/*
 * Source kinds passed with a keyword to ITranslationLocalizer.Translate; members take implicit
 * values 0 through 9.
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum TranslationDictionarySource
    {
        Label,
        Attribute,
        AttributeValue,
        PaymentMethod,
        Role,
        StyleTrait,
        StyleTraitValue,
        UnitOfMeasure,
        Setting,
        General
    }
}
