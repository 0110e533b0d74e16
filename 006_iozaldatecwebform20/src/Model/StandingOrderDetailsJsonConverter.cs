/*
 * Converts StandingOrderDetails to and from JSON with System.Text.Json, while keeping track of
 * which optional properties were present. Read walks the tokens of one object and collects each
 * known property into an Option local. It then checks that amount, recipient, startDate and
 * frequency are present and non-null before calling the constructor, which stores the optional
 * values in the matching *Option properties. Write emits the four required properties, then writes
 * each optional one only when its Option is set, writing an explicit null when it was set to null,
 * so an absent value and a null value stay distinct on a round trip.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// A Json converter for type <see cref="StandingOrderDetails" />
    /// </summary>
    public class StandingOrderDetailsJsonConverter : JsonConverter<StandingOrderDetails>
    {
        /// <summary>
        /// The format to use to serialize StartDate
        /// </summary>
        public static string StartDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// The format to use to serialize EndDate
        /// </summary>
        public static string EndDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// Deserializes json to <see cref="StandingOrderDetails" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StandingOrderDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth tells the loop which closing token ends this value and which
            // property names are direct children of it rather than names inside nested objects.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well as an object start; the loop then stops at the
            // matching EndArray instead of EndObject.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts unset (default Option), so after the loop IsSet shows whether the
            // property appeared at all. The required value types are held as nullable here so that
            // "missing" and "null" can be told apart.
            Option<Amount> amount = default;
            Option<Recipient> recipient = default;
            Option<DateOnly?> startDate = default;
            Option<StandingOrderDetails.FrequencyEnum?> frequency = default;
            Option<string> purpose = default;
            Option<string> sepaPurposeCode = default;
            Option<string> endToEndId = default;
            Option<Sender> sender = default;
            Option<DateOnly?> endDate = default;
            Option<int?> dayOfExecution = default;
            Option<string> profileId = default;
            Option<string> redirectUrl = default;
            Option<Callbacks> callbacks = default;
            Option<bool?> allowTestBank = default;

            // Each pass reads one token. A nested value handed to JsonSerializer.Deserialize is
            // consumed whole, leaving the reader on its last token.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the starting depth are handled. For example, a
                // property named "amount" inside the recipient object sits one level deeper, so it
                // is skipped and does not overwrite the top-level amount.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name to its value, which every case below
                    // reads from the current token.
                    utf8JsonReader.Read();

                    // Unknown property names fall to default without skipping their value. Tokens
                    // inside such a value are either deeper than a direct child or not property
                    // names, so the loop passes over them.
                    switch (propertyName)
                    {
                        case "amount":
                            // A JSON null leaves the Option unset, so a null amount ends in the
                            // "required" ArgumentException below, not the "not nullable" one.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            amount = new Option<Amount>(JsonSerializer.Deserialize<Amount>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "recipient":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            recipient = new Option<Recipient>(JsonSerializer.Deserialize<Recipient>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "startDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // The DateOnly text is parsed by JsonSerializer with the caller's
                            // options; StartDateFormat is not consulted when reading.
                            startDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "frequency":
                            // GetString returns null for a JSON null and throws if the token is
                            // not a string or null.
                            string? frequencyRawValue = utf8JsonReader.GetString();
                            // continue skips to the next loop pass and leaves frequency unset, so
                            // a null frequency is reported as missing.
                            if (frequencyRawValue == null)
                                continue;
                            // An unrecognised string such as "WEEKLY" maps to null, which sets the
                            // Option with a null value and trips the "not nullable" check after
                            // the loop.
                            frequency = new Option<StandingOrderDetails.FrequencyEnum?>(StandingOrderDetails.FrequencyEnumFromStringOrDefault(frequencyRawValue));
                            break;
                        case "purpose":
                            // For a JSON null, GetString yields null and the Option is still
                            // marked set. Write later turns that back into an explicit null.
                            purpose = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            endToEndId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sender":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            sender = new Option<Sender>(JsonSerializer.Deserialize<Sender>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "endDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            endDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dayOfExecution":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // GetInt32 throws for a value that is not a number or does not fit in
                            // an int, for example 3000000000.
                            dayOfExecution = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "profileId":
                            profileId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            callbacks = new Option<Callbacks>(JsonSerializer.Deserialize<Callbacks>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "allowTestBank":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            allowTestBank = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // These four checks run only after the whole object is read, so a missing property is
            // reported even when other properties follow it.
            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class StandingOrderDetails.", nameof(amount));

            if (!recipient.IsSet)
                throw new ArgumentException("Property is required for class StandingOrderDetails.", nameof(recipient));

            if (!startDate.IsSet)
                throw new ArgumentException("Property is required for class StandingOrderDetails.", nameof(startDate));

            if (!frequency.IsSet)
                throw new ArgumentException("Property is required for class StandingOrderDetails.", nameof(frequency));

            // Set-but-null is rejected separately from absent, and each case throws its own
            // exception type.
            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class StandingOrderDetails.");
            
            if (recipient.IsSet && recipient.Value == null)
                throw new ArgumentNullException(nameof(recipient), "Property is not nullable for class StandingOrderDetails.");
            
            if (startDate.IsSet && startDate.Value == null)
                throw new ArgumentNullException(nameof(startDate), "Property is not nullable for class StandingOrderDetails.");
            
            if (frequency.IsSet && frequency.Value == null)
                throw new ArgumentNullException(nameof(frequency), "Property is not nullable for class StandingOrderDetails.");
            
            if (dayOfExecution.IsSet && dayOfExecution.Value == null)
                throw new ArgumentNullException(nameof(dayOfExecution), "Property is not nullable for class StandingOrderDetails.");
            
            // The checks above guarantee that the required values are set and non-null, so the
            // nullable date and enum can be unwrapped with .Value. The optional values are passed
            // as Options, keeping their set-or-unset state.
            return new StandingOrderDetails(amount.Value!, recipient.Value!, startDate.Value!.Value!, frequency.Value!.Value!, purpose, sepaPurposeCode, endToEndId, sender, endDate, dayOfExecution, profileId, redirectUrl, callbacks, allowTestBank);
        }

        /// <summary>
        /// Serializes a <see cref="StandingOrderDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrderDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StandingOrderDetails standingOrderDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces are written here so that WriteProperties can also emit these
            // fields into an object another writer has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, standingOrderDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StandingOrderDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrderDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, StandingOrderDetails standingOrderDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, though Write has already opened the
            // object at that point.
            if (standingOrderDetails.Amount == null)
                throw new ArgumentNullException(nameof(standingOrderDetails.Amount), "Property is required for class StandingOrderDetails.");
            
            if (standingOrderDetails.Recipient == null)
                throw new ArgumentNullException(nameof(standingOrderDetails.Recipient), "Property is required for class StandingOrderDetails.");
            
            writer.WritePropertyName("amount");
            JsonSerializer.Serialize(writer, standingOrderDetails.Amount, jsonSerializerOptions);
            writer.WritePropertyName("recipient");
            JsonSerializer.Serialize(writer, standingOrderDetails.Recipient, jsonSerializerOptions);
            // StartDateFormat is a static property, so changing it alters the output of every
            // converter instance in the process. The default pattern yields year, month and day
            // separated by literal hyphens.
            writer.WriteString("startDate", standingOrderDetails.StartDate.ToString(StartDateFormat));

            // FrequencyEnumToJsonValue throws NotImplementedException for a value outside the five
            // named members, such as an uninitialised 0.
            var frequencyRawValue = StandingOrderDetails.FrequencyEnumToJsonValue(standingOrderDetails.Frequency);
            writer.WriteString("frequency", frequencyRawValue);

            // Three outcomes follow: an unset Option omits the key, a set null writes "purpose":
            // null, and a set string writes the string. Assigning through the Purpose setter
            // always marks the Option as set.
            if (standingOrderDetails.PurposeOption.IsSet)
                if (standingOrderDetails.PurposeOption.Value != null)
                    writer.WriteString("purpose", standingOrderDetails.Purpose);
                else
                    writer.WriteNull("purpose");
                
            if (standingOrderDetails.SepaPurposeCodeOption.IsSet)
                if (standingOrderDetails.SepaPurposeCodeOption.Value != null)
                    writer.WriteString("sepaPurposeCode", standingOrderDetails.SepaPurposeCode);
                else
                    writer.WriteNull("sepaPurposeCode");
                
            if (standingOrderDetails.EndToEndIdOption.IsSet)
                if (standingOrderDetails.EndToEndIdOption.Value != null)
                    writer.WriteString("endToEndId", standingOrderDetails.EndToEndId);
                else
                    writer.WriteNull("endToEndId");
                
            // Nested objects go through JsonSerializer with the same options, so any converters
            // registered for Sender apply here.
            if (standingOrderDetails.SenderOption.IsSet)
            {
                if (standingOrderDetails.SenderOption.Value != null)
                {
                    writer.WritePropertyName("sender");
                    JsonSerializer.Serialize(writer, standingOrderDetails.Sender, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("sender");
            }

            // EndDate is written as a formatted string with EndDateFormat, which is separate from
            // StartDateFormat and changed independently of it.
            if (standingOrderDetails.EndDateOption.IsSet)
                if (standingOrderDetails.EndDateOption.Value != null)
                    writer.WriteString("endDate", standingOrderDetails.EndDateOption.Value.Value.ToString(EndDateFormat));
                else
                    writer.WriteNull("endDate");
                
            // Unlike the other optional properties, there is no branch that writes null here; the
            // value is unwrapped directly with .Value.
            if (standingOrderDetails.DayOfExecutionOption.IsSet)
                writer.WriteNumber("dayOfExecution", standingOrderDetails.DayOfExecutionOption.Value!.Value);
            
            if (standingOrderDetails.ProfileIdOption.IsSet)
                if (standingOrderDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", standingOrderDetails.ProfileId);
                else
                    writer.WriteNull("profileId");
                
            if (standingOrderDetails.RedirectUrlOption.IsSet)
                if (standingOrderDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", standingOrderDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");
                
            if (standingOrderDetails.CallbacksOption.IsSet)
            {
                if (standingOrderDetails.CallbacksOption.Value != null)
                {
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, standingOrderDetails.Callbacks, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("callbacks");
            }

            // The nullable bool follows the same three-way rule: an unset Option is omitted, a
            // null value is written as null, and true or false is written as a JSON boolean.
            if (standingOrderDetails.AllowTestBankOption.IsSet)
                if (standingOrderDetails.AllowTestBankOption.Value != null)
                    writer.WriteBoolean("allowTestBank", standingOrderDetails.AllowTestBankOption.Value.Value);
                else
                    writer.WriteNull("allowTestBank");
        }
    }
}
