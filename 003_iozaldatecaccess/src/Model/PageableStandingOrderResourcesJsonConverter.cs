/*
 * Converts a page of standing orders between JSON and PageableStandingOrderResources using
 * System.Text.Json. Read walks the reader token by token and picks out the two direct members,
 * standingOrders and paging. It deserializes each one through the serializer with the caller's
 * options and builds the result only when both were present and non-null. Write opens an object
 * and hands off to WriteProperties, which rejects null members before writing both in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// A <see cref="JsonConverter{PageableStandingOrderResources}"/> that supports conversion of inherited objects with extensible properties.
    /// </summary>
    public class PageableStandingOrderResourcesJsonConverter : JsonConverter<PageableStandingOrderResources> {
        /// <summary>
        /// Deserializes json to <see cref="PageableStandingOrderResources"/>
        /// </summary>
        public override PageableStandingOrderResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // The depth of the opening token. Direct members sit one level deeper, so with the
            // root object at depth 0 its property names are at depth 1.
            int depth = utf8JsonReader.CurrentDepth;

            // Any other start token, such as a bare string or a JSON null, is rejected before any
            // state is created.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both options start unset and become set only when their member is read, so the
            // checks after the loop can tell an absent member from a null one.
            Option<List<StandingOrder>> standingOrders = default;
            Option<Paging> paging = default;

            while (utf8JsonReader.Read()) {
                // Stop at the end token that closes the starting one. End tokens of nested objects
                // are deeper and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct member names are matched. Names inside nested or unknown values are
                // deeper, so an unknown member's value is passed over token by token by the outer
                // loop.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1) {
                    string? propertyName = utf8JsonReader.GetString();
                    // Move from the property name to its value, so that Deserialize starts on the
                    // value's first token.
                    utf8JsonReader.Read();

                    switch (propertyName) {
                        case "standingOrders":
                            // An explicit JSON null leaves the option unset, so it later fails as
                            // a missing member. If the same member appears twice, the later value
                            // overwrites the earlier one.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                // Deserialize leaves the reader on the value's last token, so the
                                // loop's next Read lands on the following member.
                                standingOrders = new Option<List<StandingOrder>>(JsonSerializer.Deserialize<List<StandingOrder>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        default:
                            continue;
                    }
                }
            }

            if (!standingOrders.IsSet)
                throw new ArgumentException("Property is required for class PageableStandingOrderResources.", nameof(standingOrders));
            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableStandingOrderResources.", nameof(paging));

            if (standingOrders.IsSet && standingOrders.Value is null)
                throw new ArgumentNullException(nameof(standingOrders), "Property is not nullable for class PageableStandingOrderResources.");
            if (paging.IsSet && paging.Value is null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableStandingOrderResources.");

            return new PageableStandingOrderResources(standingOrders.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableStandingOrderResources"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PageableStandingOrderResources pageableStandingOrderResources, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            WriteProperties(writer, pageableStandingOrderResources, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableStandingOrderResources"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PageableStandingOrderResources pageableStandingOrderResources, JsonSerializerOptions jsonSerializerOptions) {
            // Both members are checked before this method writes any name, so a null member throws
            // before this method writes anything.
            if (pageableStandingOrderResources.StandingOrders == null)
                throw new ArgumentNullException(nameof(pageableStandingOrderResources.StandingOrders), "Property is required for class PageableStandingOrderResources.");

            if (pageableStandingOrderResources.Paging == null)
                throw new ArgumentNullException(nameof(pageableStandingOrderResources.Paging), "Property is required for class PageableStandingOrderResources.");

            // Read matches these same literal names, so renaming one here also requires the same
            // change in Read.
            writer.WritePropertyName("standingOrders");
            JsonSerializer.Serialize(writer, pageableStandingOrderResources.StandingOrders, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableStandingOrderResources.Paging, jsonSerializerOptions);
        }
    }
}
