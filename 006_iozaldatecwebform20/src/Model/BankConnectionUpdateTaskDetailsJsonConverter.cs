/*
 * Converts a bank connection update task's details between JSON and a
 * BankConnectionUpdateTaskDetails object, using System.Text.Json's low-level reader and writer.
 * Read walks the tokens of one object and collects each known property into an Option local. A
 * property that never appears stays in the Option's default state. It then insists on
 * bankConnectionId and passes all locals to the constructor in a fixed order. Write and
 * WriteProperties do the reverse: each optional member is omitted when its Option is unset,
 * written as null when set to null, and written as a value otherwise. A JSON null and a missing
 * property can therefore survive a round trip as different states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A converter for <see cref="BankConnectionUpdateTaskDetails"/>
    /// </summary>
    public class BankConnectionUpdateTaskDetailsJsonConverter : JsonConverter<BankConnectionUpdateTaskDetails>
    {
        /// <summary>
        /// The Read method is called when the serializer is about to deserialize a JSON value into a property or collection item of type BankConnectionUpdateTaskDetails.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>A <see cref="BankConnectionUpdateTaskDetails"/></returns>
        /// <exception cref="JsonException"></exception>
        public override BankConnectionUpdateTaskDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop spot the closing token of this value and tell
            // direct properties apart from ones nested deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;
            // An array start is accepted as well as an object start; any other token, such as a
            // bare string or number, fails at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            // Kept so the loop stops only at a closing token of the same kind as the one it
            // started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Each local keeps its default Option unless a case below assigns it, so that default
            // is what the constructor receives for a property the JSON lacks.
            Option<long?> bankConnectionId = default;
            Option<bool?> importNewAccounts = default;
            Option<BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum?> importNewAccountsMode = default;
            Option<List<WebFormAccountType>> accountTypes = default;
            Option<List<AllowedInterface>?> allowedInterfaces = default;
            Option<bool?> skipBalancesDownload = default;
            Option<bool?> skipPositionsDownload = default;
            Option<bool?> loadOwnerData = default;
            Option<List<ManageSavedSettings>> manageSavedSettings = default;
            Option<TaskCallbacks> callbacks = default;
            Option<string?> profileId = default;
            Option<string?> redirectUrl = default;
            Option<UserMetadata?> userMetadata = default;
            
            // Reads one token at a time until the matching close token or the end of input.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are handled. For a root object at depth 0,
                // its own names sit at depth 1, while a name inside an unknown nested object sits
                // at depth 2 and is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the case below then
                    // reads.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive on the JSON name. Unknown names fall to
                    // default, and the tokens of their values are walked by the outer loop and
                    // ignored through the depth check.
                    switch (localVarJsonPropertyName)
                    {
                        case "bankConnectionId":
                            // A JSON null leaves the Option unassigned. GetInt64 throws for a
                            // non-number token, or for a number that is fractional or outside the
                            // range of long.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "importNewAccounts":
                            // GetBoolean accepts only true or false tokens and throws for anything
                            // else, including the strings "true" and "false".
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importNewAccounts = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "importNewAccountsMode":
                            // There is no token-type guard here, so a JSON null gives a null raw
                            // value and leaves the Option unassigned, and a non-string token makes
                            // GetString throw.
                            string? importNewAccountsModeRawValue = utf8JsonReader.GetString();
                            if (importNewAccountsModeRawValue != null)
                                importNewAccountsMode = new Option<BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum?>(BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnumFromStringOrDefault(importNewAccountsModeRawValue));
                            break;
                        case "accountTypes":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountTypes = new Option<List<WebFormAccountType>>(JsonSerializer.Deserialize<List<WebFormAccountType>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "allowedInterfaces":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            {
                                // Elements are collected by hand rather than through
                                // JsonSerializer, so each string goes through
                                // AllowedInterfaceValueConverter.
                                List<AllowedInterface> allowedInterfacesList = new List<AllowedInterface>();
                                // A value that is neither null nor an array skips this block and
                                // still yields an empty list below.
                                if (utf8JsonReader.TokenType == JsonTokenType.StartArray)
                                {
                                    while (utf8JsonReader.Read())
                                    {
                                        // Stops at the first end-of-array token.
                                        if (utf8JsonReader.TokenType == JsonTokenType.EndArray)
                                            break;

                                        // Only string elements are converted; numbers, booleans
                                        // and other tokens in the array are passed over without
                                        // error.
                                        if (utf8JsonReader.TokenType == JsonTokenType.String)
                                        {
                                            string? allowedInterfaceRawValue = utf8JsonReader.GetString();
                                            // If the converter yields no value for a string, the
                                            // JSON exception below aborts the whole Read, and its
                                            // message carries the raw text.
                                            AllowedInterface? allowedInterfaceValue = AllowedInterfaceValueConverter.FromStringOrDefault(allowedInterfaceRawValue!);
                                            if (allowedInterfaceValue.HasValue)
                                                allowedInterfacesList.Add(allowedInterfaceValue.Value);
                                            else
                                                throw new JsonException("Invalid AllowedInterface value: " + allowedInterfaceRawValue);
                                        }
                                    }
                                }
                                // Even an empty array produces a set Option holding an empty list,
                                // which stays distinct from a missing property when written back.
                                allowedInterfaces = new Option<List<AllowedInterface>?>(allowedInterfacesList);
                            }
                            break;
                        case "skipBalancesDownload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                skipBalancesDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "skipPositionsDownload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                skipPositionsDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "loadOwnerData":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                loadOwnerData = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "manageSavedSettings":
                            // Same pattern as accountTypes: the serializer reads the full array
                            // and the same options are passed on.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                manageSavedSettings = new Option<List<ManageSavedSettings>>(JsonSerializer.Deserialize<List<ManageSavedSettings>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                callbacks = new Option<TaskCallbacks>(JsonSerializer.Deserialize<TaskCallbacks>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "profileId":
                            // There is no null guard, so a JSON null becomes a set Option holding
                            // null, and Write later emits an explicit null rather than omitting
                            // the property.
                            profileId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectUrl":
                            // Same behaviour as profileId: null is kept as a set Option with a
                            // null value.
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "userMetadata":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                userMetadata = new Option<UserMetadata?>(JsonSerializer.Deserialize<UserMetadata>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown properties are tolerated, so newer JSON with extra fields still
                        // deserializes.
                        default:
                            break;
                    }
                }
            }

            // bankConnectionId is assigned only for a non-null number, so a JSON null for it ends
            // up here the same way as a missing property.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionUpdateTaskDetails.", nameof(bankConnectionId));

            if (bankConnectionId.IsSet 
                && bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class BankConnectionUpdateTaskDetails.");


            // The arguments are positional and must follow the constructor's parameter order.
            // Value!.Value unwraps the nullable long that the checks above cover.
            return new BankConnectionUpdateTaskDetails(bankConnectionId.Value!.Value, importNewAccounts, importNewAccountsMode, accountTypes, allowedInterfaces, skipBalancesDownload, skipPositionsDownload, loadOwnerData, manageSavedSettings, callbacks, profileId, redirectUrl, userMetadata);
        }

        /// <summary>
        /// The Write method is called when the serializer is about to serialize the class to JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionUpdateTaskDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only opens and closes the object; the property output is left to
            // WriteProperties.
            writer.WriteStartObject();

            // WriteProperties emits bare name/value pairs, so any caller must already have an
            // object open on the writer.
            WriteProperties(writer, bankConnectionUpdateTaskDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BankConnectionUpdateTaskDetails
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionUpdateTaskDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // Written without any Option check, to match the required check in Read.
            writer.WriteNumber("bankConnectionId", bankConnectionUpdateTaskDetails.BankConnectionId);
            
            // Unset means the property is omitted, set with null means an explicit null, and set
            // with a value means that value.
            if (bankConnectionUpdateTaskDetails.ImportNewAccountsOption.IsSet)
                if (bankConnectionUpdateTaskDetails.ImportNewAccountsOption.Value != null)
                    writer.WriteBoolean("importNewAccounts", bankConnectionUpdateTaskDetails.ImportNewAccounts!.Value);
                else
                    writer.WriteNull("importNewAccounts");

            if (bankConnectionUpdateTaskDetails.ImportNewAccountsModeOption.IsSet)
            {
                // The enum goes back to its JSON text through the class's own mapping helper. If
                // that helper returns null, an explicit null is written instead of a string.
                var importNewAccountsModeRawValue = bankConnectionUpdateTaskDetails.ImportNewAccountsModeOption.Value != null
                    ? BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnumToJsonValue(bankConnectionUpdateTaskDetails.ImportNewAccountsModeOption.Value!.Value)
                    : null;
                if (importNewAccountsModeRawValue != null)
                    writer.WriteString("importNewAccountsMode", importNewAccountsModeRawValue);
                else
                    writer.WriteNull("importNewAccountsMode");
            }
            if (bankConnectionUpdateTaskDetails.AccountTypesOption.IsSet)
            {
                if (bankConnectionUpdateTaskDetails.AccountTypesOption.Value != null)
                {
                    // The name is written first so that Serialize supplies the value for the same
                    // property.
                    writer.WritePropertyName("accountTypes");
                    JsonSerializer.Serialize(writer, bankConnectionUpdateTaskDetails.AccountTypes, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("accountTypes");
                }
            }

            if (bankConnectionUpdateTaskDetails.AllowedInterfacesOption.IsSet)
            {
                if (bankConnectionUpdateTaskDetails.AllowedInterfacesOption.Value != null)
                {
                    writer.WritePropertyName("allowedInterfaces");
                    // Each enum is mapped through AllowedInterfaceValueConverter.ToJsonValue, the
                    // counterpart of the FromStringOrDefault call in Read, and the mapped list is
                    // then serialized as an array.
                    var allowedInterfacesRawValue = bankConnectionUpdateTaskDetails.AllowedInterfaces
                        .Select(x => AllowedInterfaceValueConverter.ToJsonValue(x))
                        .ToList();
                    JsonSerializer.Serialize(writer, allowedInterfacesRawValue, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("allowedInterfaces");
                }
            }
            if (bankConnectionUpdateTaskDetails.SkipBalancesDownloadOption.IsSet)
                if (bankConnectionUpdateTaskDetails.SkipBalancesDownloadOption.Value != null)
                    writer.WriteBoolean("skipBalancesDownload", bankConnectionUpdateTaskDetails.SkipBalancesDownload!.Value);
                else
                    writer.WriteNull("skipBalancesDownload");

            if (bankConnectionUpdateTaskDetails.SkipPositionsDownloadOption.IsSet)
                if (bankConnectionUpdateTaskDetails.SkipPositionsDownloadOption.Value != null)
                    writer.WriteBoolean("skipPositionsDownload", bankConnectionUpdateTaskDetails.SkipPositionsDownload!.Value);
                else
                    writer.WriteNull("skipPositionsDownload");

            if (bankConnectionUpdateTaskDetails.LoadOwnerDataOption.IsSet)
                if (bankConnectionUpdateTaskDetails.LoadOwnerDataOption.Value != null)
                    writer.WriteBoolean("loadOwnerData", bankConnectionUpdateTaskDetails.LoadOwnerData!.Value);
                else
                    writer.WriteNull("loadOwnerData");

            if (bankConnectionUpdateTaskDetails.ManageSavedSettingsOption.IsSet)
            {
                if (bankConnectionUpdateTaskDetails.ManageSavedSettingsOption.Value != null)
                {
                    writer.WritePropertyName("manageSavedSettings");
                    // Delegates the list to the serializer with the caller's options, as Read
                    // does.
                    JsonSerializer.Serialize(writer, bankConnectionUpdateTaskDetails.ManageSavedSettings, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("manageSavedSettings");
                }
            }
            if (bankConnectionUpdateTaskDetails.CallbacksOption.IsSet)
            {
                if (bankConnectionUpdateTaskDetails.CallbacksOption.Value != null)
                {
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, bankConnectionUpdateTaskDetails.Callbacks, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("callbacks");
                }
            }
            // A profileId read from a JSON null was stored as a set null, so it comes back out
            // here as an explicit null.
            if (bankConnectionUpdateTaskDetails.ProfileIdOption.IsSet)
                if (bankConnectionUpdateTaskDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", bankConnectionUpdateTaskDetails.ProfileId);
                else
                    writer.WriteNull("profileId");

            if (bankConnectionUpdateTaskDetails.RedirectUrlOption.IsSet)
                if (bankConnectionUpdateTaskDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", bankConnectionUpdateTaskDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");

            // userMetadata follows the same omit, null or value rule as the other nested objects.
            if (bankConnectionUpdateTaskDetails.UserMetadataOption.IsSet)
            {
                if (bankConnectionUpdateTaskDetails.UserMetadataOption.Value != null)
                {
                    writer.WritePropertyName("userMetadata");
                    JsonSerializer.Serialize(writer, bankConnectionUpdateTaskDetails.UserMetadata, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("userMetadata");
                }
            }
        }
    }
}
