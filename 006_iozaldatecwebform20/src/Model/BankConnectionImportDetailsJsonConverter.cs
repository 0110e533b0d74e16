/*
 * Converts BankConnectionImportDetails to and from JSON, keeping track of which properties were
 * present. Read walks the tokens of one object, puts each known property it finds into an Option,
 * and passes all twelve to the constructor; properties that never appear keep their default
 * Option. Write opens and closes an object around WriteProperties. WriteProperties emits a
 * property only when its Option IsSet, and writes JSON null when the value inside is null. In
 * Read, a JSON null for a boolean, number, object or list property leaves that Option at its
 * default, while a null string is stored as a set Option holding null. AllowedInterface values go
 * through AllowedInterfaceValueConverter in both directions.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="BankConnectionImportDetails" />
    /// </summary>
    public class BankConnectionImportDetailsJsonConverter : JsonConverter<BankConnectionImportDetails>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankConnectionImportDetails" />
        /// </summary>
        public override BankConnectionImportDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks both where this value ends and which property
            // names belong to it. For an object starting at depth 0, its own property names are at
            // depth 1, and the loop stops at the EndObject back at depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Both an object start and an array start are accepted here; any other token, such as
            // a bare string or null, throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop can tell whether an EndObject or an EndArray closes this
            // value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default Option unless its property appears in the input, so
            // the constructor can tell an absent property from a supplied one.
            Option<ImportBankDetails?> bank = default;
            Option<string?> bankConnectionName = default;
            Option<bool?> skipBalancesDownload = default;
            Option<bool?> skipPositionsDownload = default;
            Option<bool?> loadOwnerData = default;
            Option<int?> maxDaysForDownload = default;
            Option<List<WebFormAccountType>?> accountTypes = default;
            Option<List<AllowedInterface>?> allowedInterfaces = default;
            Option<Callbacks?> callbacks = default;
            Option<string?> profileId = default;
            Option<string?> redirectUrl = default;
            Option<bool?> allowTestBank = default;
            
            // Read returns false when the data runs out, which also ends the loop if no matching
            // end token is found.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test accepts only properties of this object, so property names inside
                // nested values are passed over. An unknown property whose value is an object is
                // skipped this way, token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader onto the value so each case below reads from the value
                    // token. For a name not listed in the switch, nothing is read here, and the
                    // outer loop steps through the value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bank":
                            // A JSON null leaves bank unset rather than set to null, so a round
                            // trip through Write drops the property.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // Deserialize consumes the whole nested object, leaving the reader on
                            // its closing token, so the outer loop resumes with the next property.
                            bank = new Option<ImportBankDetails?>(JsonSerializer.Deserialize<ImportBankDetails>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "bankConnectionName":
                            // GetString returns null for a Null token, so here a JSON null becomes
                            // a set Option holding null, unlike the boolean fields.
                            bankConnectionName = new Option<string?>(utf8JsonReader.GetString()); 
                            break;
                        case "skipBalancesDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // GetBoolean throws InvalidOperationException when the token is not
                            // true or false, for example the string "true".
                            skipBalancesDownload = new Option<bool?>(utf8JsonReader.GetBoolean()); 
                            break;
                        case "skipPositionsDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            skipPositionsDownload = new Option<bool?>(utf8JsonReader.GetBoolean()); 
                            break;
                        case "loadOwnerData":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            loadOwnerData = new Option<bool?>(utf8JsonReader.GetBoolean()); 
                            break;
                        case "maxDaysForDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // GetInt32 throws when the number does not fit an int, such as
                            // 3000000000, or has a fractional part.
                            maxDaysForDownload = new Option<int?>(utf8JsonReader.GetInt32()); 
                            break;
                        case "accountTypes":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            accountTypes = new Option<List<WebFormAccountType>?>(JsonSerializer.Deserialize<List<WebFormAccountType>>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "allowedInterfaces":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            // The list is built by hand so that each string passes through
                            // AllowedInterfaceValueConverter instead of the default enum handling.
                            List<AllowedInterface>? localVarAllowedInterfaces = new List<AllowedInterface>();
                            // When the value is not an array, the list stays empty but is still
                            // stored as set. A single string "X" therefore reads as an empty list,
                            // not as a one-element list.
                            if (utf8JsonReader.TokenType == JsonTokenType.StartArray)
                            {
                                // Reads elements until the array's EndArray. Only string tokens
                                // are converted; tokens of other kinds are passed over.
                                while (utf8JsonReader.Read())
                                {
                                    if (utf8JsonReader.TokenType == JsonTokenType.EndArray)
                                    {
                                        break;
                                    }

                                    if (utf8JsonReader.TokenType == JsonTokenType.String)
                                    {
                                        string? result = utf8JsonReader.GetString();
                                        // FromStringOrDefault gives null for text it does not
                                        // recognise, and that case throws below with the offending
                                        // text in the message. One bad element rejects the whole
                                        // input rather than being dropped.
                                        AllowedInterface? key = AllowedInterfaceValueConverter.FromStringOrDefault(result);

                                        if (key.HasValue)
                                        {
                                            localVarAllowedInterfaces.Add(key.Value);
                                        }
                                        else
                                        {
                                            throw new JsonException("Invalid AllowedInterface value: "+result);
                                        }
                                    }
                                }
                            }

                            // An empty array [] yields a set Option holding an empty list, which
                            // Write later emits as [] again.
                            allowedInterfaces = new Option<List<AllowedInterface>?>(localVarAllowedInterfaces);
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            callbacks = new Option<Callbacks?>(JsonSerializer.Deserialize<Callbacks>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "profileId":
                            profileId = new Option<string?>(utf8JsonReader.GetString()); 
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString()); 
                            break;
                        case "allowTestBank":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            allowTestBank = new Option<bool?>(utf8JsonReader.GetBoolean()); 
                            break;
                    }
                }
            }
            // The arguments are positional, so their order must match the constructor's parameter
            // order exactly.
            return new BankConnectionImportDetails(bank, bankConnectionName, skipBalancesDownload, skipPositionsDownload, loadOwnerData, maxDaysForDownload, accountTypes, allowedInterfaces, callbacks, profileId, redirectUrl, allowTestBank);
        }

        /// <summary>
        /// Serializes a <see cref="BankConnectionImportDetails" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, BankConnectionImportDetails bankConnectionImportDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name and value pairs, so it has to run between an object
            // start and end, as it does here.
            writer.WriteStartObject();
            
            WriteProperties(writer, bankConnectionImportDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankConnectionImportDetails" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, BankConnectionImportDetails bankConnectionImportDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each block follows the same rule: an unset Option writes nothing, a set Option
            // holding null writes JSON null, and anything else writes the value.
            if (bankConnectionImportDetails.BankOption.IsSet)
            {
                if (bankConnectionImportDetails.BankOption.Value is null)
                    writer.WriteNull("bank");
                else
                {
                    writer.WritePropertyName("bank");
                    // The nested object is serialized with the same options, so any converters
                    // registered there also apply to it.
                    JsonSerializer.Serialize(writer, bankConnectionImportDetails.Bank, jsonSerializerOptions);
                }
            }

            if (bankConnectionImportDetails.BankConnectionNameOption.IsSet)
            {
                // An empty string counts as not null and is written as "", not as null.
                if (bankConnectionImportDetails.BankConnectionNameOption.Value != null)
                    writer.WriteString("bankConnectionName", bankConnectionImportDetails.BankConnectionName);
                else
                    writer.WriteNull("bankConnectionName");
            }

            if (bankConnectionImportDetails.SkipBalancesDownloadOption.IsSet)
            {
                if (bankConnectionImportDetails.SkipBalancesDownloadOption.Value != null)
                    writer.WriteBoolean("skipBalancesDownload", bankConnectionImportDetails.SkipBalancesDownloadOption.Value.Value);
                else
                    writer.WriteNull("skipBalancesDownload");
            }

            if (bankConnectionImportDetails.SkipPositionsDownloadOption.IsSet)
            {
                if (bankConnectionImportDetails.SkipPositionsDownloadOption.Value != null)
                    writer.WriteBoolean("skipPositionsDownload", bankConnectionImportDetails.SkipPositionsDownloadOption.Value.Value);
                else
                    writer.WriteNull("skipPositionsDownload");
            }

            if (bankConnectionImportDetails.LoadOwnerDataOption.IsSet)
            {
                if (bankConnectionImportDetails.LoadOwnerDataOption.Value != null)
                    writer.WriteBoolean("loadOwnerData", bankConnectionImportDetails.LoadOwnerDataOption.Value.Value);
                else
                    writer.WriteNull("loadOwnerData");
            }

            if (bankConnectionImportDetails.MaxDaysForDownloadOption.IsSet)
            {
                // Written as a JSON number; Read gets it back with GetInt32, so the value
                // round-trips within the int range.
                if (bankConnectionImportDetails.MaxDaysForDownloadOption.Value != null)
                    writer.WriteNumber("maxDaysForDownload", bankConnectionImportDetails.MaxDaysForDownloadOption.Value.Value);
                else
                    writer.WriteNull("maxDaysForDownload");
            }

            if (bankConnectionImportDetails.AccountTypesOption.IsSet)
            {
                if (bankConnectionImportDetails.AccountTypesOption.Value is null)
                    writer.WriteNull("accountTypes");
                else
                {
                    writer.WritePropertyName("accountTypes");
                    // Serializing the whole list with the shared options means each
                    // WebFormAccountType element uses whatever conversion those options define.
                    JsonSerializer.Serialize(writer, bankConnectionImportDetails.AccountTypes, jsonSerializerOptions);
                }
            }

            if (bankConnectionImportDetails.AllowedInterfacesOption.IsSet)
            {
                if (bankConnectionImportDetails.AllowedInterfacesOption.Value is null)
                    writer.WriteNull("allowedInterfaces");
                else
                {
                    writer.WritePropertyName("allowedInterfaces");
                    // Each enum is mapped to its JSON string through ToJsonValue and the resulting
                    // list of strings is serialized. This mirrors the string path in Read, which
                    // uses FromStringOrDefault for the reverse conversion.
                    List<string?>? allowedInterfaces = bankConnectionImportDetails.AllowedInterfaces.Select(x => { return AllowedInterfaceValueConverter.ToJsonValue(x); }).ToList();
                    JsonSerializer.Serialize(writer, allowedInterfaces, jsonSerializerOptions);
                }
            }

            if (bankConnectionImportDetails.CallbacksOption.IsSet)
            {
                if (bankConnectionImportDetails.CallbacksOption.Value is null)
                    writer.WriteNull("callbacks");
                else
                {
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, bankConnectionImportDetails.Callbacks, jsonSerializerOptions);
                }
            }

            // Like the other strings, a set Option holding null is written as null, and Read turns
            // that back into a set Option holding null.
            if (bankConnectionImportDetails.ProfileIdOption.IsSet)
            {
                if (bankConnectionImportDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", bankConnectionImportDetails.ProfileId);
                else
                    writer.WriteNull("profileId");
            }

            if (bankConnectionImportDetails.RedirectUrlOption.IsSet)
            {
                if (bankConnectionImportDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", bankConnectionImportDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");
            }

            // allowTestBank is the last property, so it is written last. Read does not depend on
            // property order, so reordering these blocks changes only the output text.
            if (bankConnectionImportDetails.AllowTestBankOption.IsSet)
            {
                if (bankConnectionImportDetails.AllowTestBankOption.Value != null)
                    writer.WriteBoolean("allowTestBank", bankConnectionImportDetails.AllowTestBankOption.Value.Value);
                else
                    writer.WriteNull("allowTestBank");
            }
        }
    }
}
