/*
 * Maps PageableBankGroupList to and from JSON by hand. Read scans one JSON object, keeps the
 * bankGroups and paging members found directly inside it, lets JsonSerializer build each value
 * with the same options, and calls the constructor only once both are present and non-null. Write
 * opens an object and hands the members to WriteProperties, which checks both for null before
 * emitting either.
 */
using io.zaldatec.common.Model;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PageableBankGroupList" />
    /// </summary>
    public class PageableBankGroupListJsonConverter : JsonConverter<PageableBankGroupList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableBankGroupList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PageableBankGroupList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token bounds the scan. Its matching closing token ends the
            // loop, and names exactly one level deeper are this object's members, so for a root
            // object the members sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option marks a member not yet seen, which the IsSet checks after the loop
            // rely on.
            io.zaldatec.common.Client.Option<List<BankGroup>> bankGroups = default;
            io.zaldatec.common.Client.Option<Paging> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys nested deeper, such as those inside an unknown member's object value, fail
                // the depth test and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive and ignores the options' naming
                    // settings, so a key spelled "BankGroups" goes to default and later fails the
                    // required check.
                    switch (propertyName)
                    {
                        case "bankGroups":
                            // A null value leaves the Option unset, so {"bankGroups":null} ends in
                            // the required-member ArgumentException. A repeated key overwrites the
                            // earlier value, but a later null keeps the earlier one.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop resumes after it.
                            bankGroups = new io.zaldatec.common.Client.Option<List<BankGroup>>(JsonSerializer.Deserialize<List<BankGroup>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paging = new io.zaldatec.common.Client.Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Input that began with '[' has no members at the checked depth, so it always stops
            // here with an ArgumentException.
            if (!bankGroups.IsSet)
                throw new ArgumentException("Property is required for class PageableBankGroupList.", nameof(bankGroups));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableBankGroupList.", nameof(paging));


            // Catches a member whose deserializer returned null for a non-null token, so the
            // constructor never receives null.
            if (bankGroups.IsSet && bankGroups.Value == null)
                throw new ArgumentNullException(nameof(bankGroups), "Property is not nullable for class PageableBankGroupList.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableBankGroupList.");


            return new PageableBankGroupList(bankGroups.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableBankGroupList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankGroupList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableBankGroupList pageableBankGroupList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pageableBankGroupList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableBankGroupList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankGroupList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PageableBankGroupList pageableBankGroupList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before either member is written, so a failure emits no partial
            // member, although Write has already opened the object.
            if (pageableBankGroupList.BankGroups == null)
                throw new ArgumentNullException(nameof(pageableBankGroupList.BankGroups), "Property is required for class PageableBankGroupList.");

            if (pageableBankGroupList.Paging == null)
                throw new ArgumentNullException(nameof(pageableBankGroupList.Paging), "Property is required for class PageableBankGroupList.");

            writer.WritePropertyName("bankGroups");
            JsonSerializer.Serialize(writer, pageableBankGroupList.BankGroups, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableBankGroupList.Paging, jsonSerializerOptions);
        }
    }
}
