/*
 * Rewrites generated Swagger schemas for a few specific types. For three listed models, array
 * properties whose item schema references a KeyValuePair with string or int keys and values lose
 * the reference. The reference is replaced by an inline object with one property, named after the
 * key type, whose schema matches the value type. Object-typed properties of ProductPriceParameter
 * are relabeled as strings, and HttpRequestMessage is described as a plain string.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Swashbuckle.Swagger;

namespace Jalnotec.Swagger
{
    public class ComplexRequestObjectSchemaFilter : ISchemaFilter
    {
        public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
        {
            // Membership is checked by exact type, so subclasses of these models are not matched.
            var models = new List<Type>
            {
                typeof(WishListModel),
                typeof(PaymentOptionsDto),
                typeof(PricingRfqModel)
            };

            if (models.Contains(type))
            {
                foreach (var property in schema.properties)
                {

                    // Only properties with an item schema that carries a reference are examined.
                    // Properties without items, or with inline items, are skipped.
                    if (property.Value.items != null && !string.IsNullOrEmpty(property.Value.items.@ref))
                    {
                        // Contains matches the type name anywhere in the reference text. The four
                        // branches are checked in order, and the first match wins.
                        if (property.Value.items.@ref.Contains("System.Collections.Generic.KeyValuePair[System.String,System.String]"))
                        {
                            // Clearing the reference makes the item schema rely on the inline
                            // properties set below instead of the referenced definition.
                            property.Value.items.@ref = null;
                            // For example, a List<KeyValuePair<string,string>> property now shows
                            // items with one string property named string.
                            property.Value.items.properties = new Dictionary<string, Schema>
                            {
                                {
                                    "string",
                                    new Schema{type = "string"}
                                }
                            };
                        }
                        else if (property.Value.items.@ref.Contains("System.Collections.Generic.KeyValuePair[System.String,System.Int32]"))
                        {
                            property.Value.items.@ref = null;
                            property.Value.items.properties = new Dictionary<string, Schema>
                            {
                                {
                                    "string",
                                    new Schema{type = "integer", format = "int32"}
                                }
                            };
                        }
                        else if (property.Value.items.@ref.Contains("System.Collections.Generic.KeyValuePair[System.Int32,System.Int32]"))
                        {
                            // Int keys give the single property the name int32, and its schema
                            // follows the value type.
                            property.Value.items.@ref = null;
                            property.Value.items.properties = new Dictionary<string, Schema>
                            {
                                {
                                    "int32",
                                    new Schema{type = "integer", format = "int32"}
                                }
                            };
                        }
                        else if (property.Value.items.@ref.Contains("System.Collections.Generic.KeyValuePair[System.Int32,System.String]"))
                        {
                            property.Value.items.@ref = null;
                            property.Value.items.properties = new Dictionary<string, Schema>
                            {
                                {
                                    "int32",
                                    new Schema{type = "string"}
                                }
                            };
                        }
                    }
                }
            }
            // Only direct properties are relabeled. Schemas nested deeper keep type object.
            if (type == typeof(ProductPriceParameter))
            {
                foreach (var property in schema.properties)
                {
                    if (property.Value.type == "object")
                    {
                        property.Value.type = "string";
                    }
                }
            }
            if (type == typeof(HttpRequestMessage))
            {
                // This sets the type on the whole schema and leaves any properties already on it
                // in place.
                schema.type = "string";
            }
        }
    }
}
