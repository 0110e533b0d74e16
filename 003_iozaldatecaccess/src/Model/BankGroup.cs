/*
 * Holds a bank group with a required numeric id and name and optional logo and icon images, and
 * converts it to and from JSON. Read walks one object's tokens and keeps an Option slot for each
 * known key. Logo and icon are handed to JsonSerializer as nested BankImage values. The required
 * keys are checked before the group is built. Write opens an object, and WriteProperties always
 * emits id and name but emits each image only when its Option is set and non-null.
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
    /// BankGroup
    /// </summary>
    [JsonConverter(typeof(BankGroupJsonConverter))]
    public class BankGroup
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankGroup" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="logo">logo.</param>
        /// <param name="icon">icon.</param>
        [JsonConstructor]
        public BankGroup(long id, string name, Option<BankImage?> logo = default, Option<BankImage?> icon = default)
        {
            Id = id;
            Name = name;
            // Logo and icon keep their Option as given, so WriteProperties can tell a supplied
            // image from one that was never given.
            LogoOption = logo;
            IconOption = icon;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Used to track the state of Logo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankImage?> LogoOption { get; private set; }

        /// <summary>
        /// Gets or sets the Logo
        /// </summary>
        [JsonPropertyName("logo")]
        public BankImage? Logo { get { return this.LogoOption; } set { this.LogoOption = new Option<BankImage?>(value); } }

        /// <summary>
        /// Used to track the state of Icon
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankImage?> IconOption { get; private set; }

        /// <summary>
        /// Gets or sets the Icon
        /// </summary>
        [JsonPropertyName("icon")]
        public BankImage? Icon { get { return this.IconOption; } set { this.IconOption = new Option<BankImage?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankGroup" />
    /// </summary>
    public class BankGroupJsonConverter : JsonConverter<BankGroup>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankGroup" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BankGroup Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It marks the closing token that ends the loop, and only
            // keys exactly one level deeper are matched.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Input that starts with neither an object nor an array, such as a number, throws
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> id = default;
            Option<string?> name = default;
            Option<BankImage?> logo = default;
            Option<BankImage?> icon = default;

            // Unknown keys and their nested values are passed over token by token. An array start
            // never yields a key at the matching depth, so the required checks below throw.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetInt64 throws if the token is not a number, or if the number is
                            // not a whole value within long range, such as 1.5.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "name":
                            // Unlike the other keys, name is stored even when its value is JSON
                            // null, because GetString returns null for a null token. So "name":
                            // null reaches the not-nullable check below, while "id": null ends in
                            // the required check.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "logo":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                logo = new Option<BankImage?>(JsonSerializer.Deserialize<BankImage>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "icon":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                icon = new Option<BankImage?>(JsonSerializer.Deserialize<BankImage>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Id is checked before name, so for {} only id is reported, as an ArgumentException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class BankGroup.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class BankGroup.", nameof(name));

            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class BankGroup.");

            // Reached for input such as {"id":1,"name":null}, where the key was seen but carried
            // no string.
            if (name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class BankGroup.");

            // Unwraps id through both Option and Nullable. Logo and icon pass as their Options, so
            // whether each key was read carries into the group.
            return new BankGroup(id.Value!.Value!, name.Value!, logo, icon);
        }

        /// <summary>
        /// Serializes a <see cref="BankGroup" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankGroup"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankGroup bankGroup, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankGroup, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankGroup" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankGroup"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankGroup bankGroup, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before any pair is written, so a group with a null Name emits neither id nor
            // name.
            if (bankGroup.Name == null)
                throw new ArgumentNullException(nameof(bankGroup.Name), "Property is required for class BankGroup.");

            // Example: Id 7, Name "Main" and both images null writes {"id":7,"name":"Main"}.
            writer.WriteNumber("id", bankGroup.Id);

            writer.WriteString("name", bankGroup.Name);

            // An image is written only when its Option is set and holds an object. Assigning null
            // through the Logo setter marks it set, but it is still left out.
            if (bankGroup.LogoOption.IsSet && bankGroup.LogoOption.Value != null)
            {
                writer.WritePropertyName("logo");
                JsonSerializer.Serialize(writer, bankGroup.Logo, jsonSerializerOptions);
            }

            if (bankGroup.IconOption.IsSet && bankGroup.IconOption.Value != null)
            {
                writer.WritePropertyName("icon");
                JsonSerializer.Serialize(writer, bankGroup.Icon, jsonSerializerOptions);
            }
        }
    }
}
