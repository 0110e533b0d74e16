/*
 * Defines a model pairing a required user identifier string with a required DateOnly, and the
 * System.Text.Json converter attached to it through the class attribute. Read collects both keys
 * into Options, throws unless each was present and non-null, and unwraps the Options into the
 * constructor. The date is read and written through JsonSerializer, so its text form follows
 * whatever DateOnly converter the supplied options resolve. The identifier is written as a plain
 * string.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// UserInfo
    /// </summary>
    [JsonConverter(typeof(UserInfoJsonConverter))]
    public class UserInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInfo" /> class.
        /// </summary>
        /// <param name="userId">userId (required).</param>
        /// <param name="registrationDate">registrationDate (required).</param>
        [JsonConstructor]
        public UserInfo(string userId, DateOnly registrationDate)
        {
            // Nothing is validated here. RegistrationDate is a value type and cannot be null,
            // while UserId can be assigned null and is only rejected on write.
            UserId = userId;
            RegistrationDate = registrationDate;
        }

        /// <summary>
        /// Gets or sets the UserId
        /// </summary>
        [JsonPropertyName("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the RegistrationDate
        /// </summary>
        [JsonPropertyName("registrationDate")]
        public DateOnly RegistrationDate { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="UserInfo" />
    /// </summary>
    public class UserInfoJsonConverter : JsonConverter<UserInfo>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserInfo" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UserInfo Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth, used to recognise this object's closing brace and its own keys one
            // level below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> userId = default;
            Option<DateOnly?> registrationDate = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userId":
                            // Unlike the date, this case reads nulls too. GetString returns null
                            // for a JSON null, so {"userId": null} sets the Option with a null
                            // value and fails later with ArgumentNullException. A number instead
                            // of a string makes GetString throw InvalidOperationException.
                            userId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "registrationDate":
                            // A JSON null leaves the Option unassigned, so a null date is reported
                            // as missing. Any other token goes to the serializer, which throws if
                            // it cannot produce a DateOnly.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                registrationDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is tested for both keys before either value, so a payload without userId
            // reports that even when the date is also null.
            if (!userId.IsSet)
                throw new ArgumentException("Property is required for class UserInfo.", nameof(userId));

            if (!registrationDate.IsSet)
                throw new ArgumentException("Property is required for class UserInfo.", nameof(registrationDate));

            if (userId.Value == null)
                throw new ArgumentNullException(nameof(userId), "Property is not nullable for class UserInfo.");

            // The Option wraps a nullable DateOnly, so this check inspects the inner nullable
            // rather than the Option.
            if (registrationDate.Value == null)
                throw new ArgumentNullException(nameof(registrationDate), "Property is not nullable for class UserInfo.");

            // Value!.Value! first takes the DateOnly? out of the Option and then the DateOnly out
            // of the nullable; both are proven non-null above.
            return new UserInfo(userId.Value!, registrationDate.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="UserInfo" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userInfo"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UserInfo userInfo, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, userInfo, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserInfo" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userInfo"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UserInfo userInfo, JsonSerializerOptions jsonSerializerOptions)
        {
            // UserId has a public setter and can be null after construction, so it is checked
            // before any key is written. The date needs no check.
            if (userInfo.UserId == null)
                throw new ArgumentNullException(nameof(userInfo.UserId), "Property is required for class UserInfo.");

            writer.WriteString("userId", userInfo.UserId);

            // The date goes through JsonSerializer with the caller's options, so a DateOnly
            // converter registered there decides its format. default(DateOnly) is written like any
            // other date.
            writer.WritePropertyName("registrationDate");
            JsonSerializer.Serialize(writer, userInfo.RegistrationDate, jsonSerializerOptions);
        }
    }
}
