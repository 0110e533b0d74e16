/*
 * Models a bank connection that embeds a full Bank record, and converts it to and from JSON with a
 * converter attached by attribute. Its update status is a one-member enum mapped to and from
 * strings by a pair of static helpers, while the categorization status goes through a separate
 * value converter. Read collects properties at the object's own depth into Option locals, rejects
 * missing required fields and explicit nulls, and then builds the object, leaving the nested bank
 * to the serializer. Write validates reference members first, then writes required members,
 * formatting the import date with a settable static pattern, and adds optional ones only when set.
 */
using io.zaldatec.common.Client;
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;

namespace io.zaldatec.access.Model 
{
    /// <summary>
    /// BankConnection
    /// </summary>
    [JsonConverter(typeof(BankConnectionJsonConverter))]
    public class BankConnection
    {
        /// <summary>
        /// Defines UpdateStatus. No wire value of it appears in the code; READY is the one state
        /// a caller needs: a connection that is not being updated.
        /// </summary>
        public enum UpdateStatusEnum
        {
            /// <summary>
            /// Enum READY for value: READY
            /// </summary>
            READY = 1
        }

        /// <summary>
        /// Returns an UpdateStatusEnum, or null if the value is unknown
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        public static UpdateStatusEnum? UpdateStatusEnumFromStringOrDefault(string value)
        {
            // Matching is exact and case-sensitive: "READY" maps to the enum, while "ready" or any
            // other text returns null, which Read later rejects as a null status; a null argument
            // would throw NullReferenceException, so Read checks for null before calling.
            if (value.Equals("READY"))
                return UpdateStatusEnum.READY;

            return null;
        }

        /// <summary>
        /// Converts the UpdateStatusEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static string UpdateStatusEnumToJsonValue(UpdateStatusEnum value)
        {
            if (value == UpdateStatusEnum.READY)
                return "READY";

            // Any value other than READY ends here, including the 0 of default(UpdateStatusEnum),
            // since READY is numbered 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnection" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="importDate">importDate (required).</param>
        /// <param name="updateStatus">updateStatus (required).</param>
        /// <param name="categorizationStatus">categorizationStatus (required).</param>
        /// <param name="interfaces">interfaces (required).</param>
        /// <param name="accountIds">accountIds (required).</param>
        /// <param name="bank">bank (required).</param>
        /// <param name="name">name</param>
        /// <param name="owners">owners</param>
        public BankConnection(long id, DateTime importDate, BankConnection.UpdateStatusEnum updateStatus, CategorizationStatus categorizationStatus, List<BankConnectionInterface> interfaces, List<long> accountIds, Bank bank, Option<string?> name = default, Option<List<BankConnectionOwner>?> owners = default)
        {
            // Required arguments are stored without null checks; a null list or bank is only
            // rejected when the connection is written.
            Id = id;
            ImportDate = importDate;
            UpdateStatus = updateStatus;
            CategorizationStatus = categorizationStatus;
            Interfaces = interfaces;
            AccountIds = accountIds;
            Bank = bank;
            // Name and owners keep their Option state, so leaving them at default keeps them out
            // of the written JSON.
            NameOption = name;
            OwnersOption = owners;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the ImportDate
        /// </summary>
        [JsonPropertyName("importDate")]
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// Gets or sets the UpdateStatus
        /// </summary>
        [JsonPropertyName("updateStatus")]
        public BankConnection.UpdateStatusEnum UpdateStatus { get; set; }

        /// <summary>
        /// Gets or sets the CategorizationStatus
        /// </summary>
        [JsonPropertyName("categorizationStatus")]
        public CategorizationStatus CategorizationStatus { get; set; }

        /// <summary>
        /// Gets or sets the Interfaces
        /// </summary>
        [JsonPropertyName("interfaces")]
        public List<BankConnectionInterface> Interfaces { get; set; }

        /// <summary>
        /// Gets or sets the AccountIds
        /// </summary>
        [JsonPropertyName("accountIds")]
        public List<long> AccountIds { get; set; }

        /// <summary>
        /// Gets or sets the Bank
        /// </summary>
        [JsonPropertyName("bank")]
        public Bank Bank { get; set; }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Owners
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<BankConnectionOwner>?> OwnersOption { get; private set; }

        /// <summary>
        /// Gets or sets the Owners
        /// </summary>
        [JsonPropertyName("owners")]
        public List<BankConnectionOwner>? Owners { get { return this.OwnersOption; } set { this.OwnersOption = new Option<List<BankConnectionOwner>?>(value); } }
    }

    /// <summary>
    /// A JsonConverter for type BankConnection
    /// </summary>
    public class BankConnectionJsonConverter : JsonConverter<BankConnection>
    {
        /// <summary>
        /// Gets or sets the ImportDateFormat
        /// </summary>
        public static string ImportDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The method Read
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="BankConnection"/></returns>
        public override BankConnection Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth marks which close token ends this object and which property names
            // belong to it, the same walk the Bank converter uses.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an opening object or array is accepted; any other token raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default Option until its property appears with an accepted
            // value; value types use nullable payloads so a missing value can be told apart.
            Option<long?> id = default;
            Option<DateTime?> importDate = default;
            Option<BankConnection.UpdateStatusEnum?> updateStatus = default;
            Option<CategorizationStatus?> categorizationStatus = default;
            Option<List<BankConnectionInterface>?> interfaces = default;
            Option<List<long>?> accountIds = default;
            Option<Bank?> bank = default;
            Option<string?> name = default;
            Option<List<BankConnectionOwner>?> owners = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names are taken only one level below the start depth, so properties inside
                // nested values never overwrite these fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value token that the matching case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "importDate":
                            // The date is parsed by the serializer under the given options, not
                            // with ImportDateFormat, which is used only when writing.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "updateStatus":
                            // GetString returns null for a JSON null, which leaves the status
                            // unset and yields the missing-property error; a non-string token such
                            // as a number makes GetString throw.
                            var updateStatusRawValue = utf8JsonReader.GetString();
                            // An unrecognised string such as "UPDATING" still sets the Option, but
                            // with the null that UpdateStatusEnumFromStringOrDefault returns, so
                            // the not-nullable check below throws.
                            if (updateStatusRawValue != null)
                                updateStatus = new Option<BankConnection.UpdateStatusEnum?>(BankConnection.UpdateStatusEnumFromStringOrDefault(updateStatusRawValue));
                            break;
                        case "categorizationStatus":
                            var categorizationStatusRawValue = utf8JsonReader.GetString();
                            // The categorization text is mapped by
                            // CategorizationStatusValueConverter; if that yields null, the set
                            // Option holds null and the not-nullable check rejects it.
                            if (categorizationStatusRawValue != null)
                                categorizationStatus = new Option<CategorizationStatus?>(CategorizationStatusValueConverter.FromStringOrDefault(categorizationStatusRawValue));
                            break;
                        case "interfaces":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                interfaces = new Option<List<BankConnectionInterface>?>(JsonSerializer.Deserialize<List<BankConnectionInterface>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "accountIds":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountIds = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bank":
                            // The nested bank is read by the converter the serializer selects for
                            // Bank, which by its attribute is BankJsonConverter unless the options
                            // supply another.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bank = new Option<Bank?>(JsonSerializer.Deserialize<Bank>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            // A JSON null name sets the Option with a null payload, which is
                            // rejected below; an absent name stays unset.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "owners":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                owners = new Option<List<BankConnectionOwner>?>(JsonSerializer.Deserialize<List<BankConnectionOwner>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored; the loop walks over their nested tokens
                        // without matching them because of the depth test.
                        default:
                            break;
                    }
                }
            }

            // Required fields are checked for presence first, in this order, and the first missing
            // one is reported by name.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(id));
            if (!importDate.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(importDate));
            if (!updateStatus.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(updateStatus));
            if (!categorizationStatus.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(categorizationStatus));
            if (!interfaces.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(interfaces));
            if (!accountIds.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(accountIds));
            if (!bank.IsSet)
                throw new ArgumentException("Property is required for class BankConnection.", nameof(bank));

            // Present-but-null values are rejected next; for the two status fields this is where
            // unrecognised strings end up.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class BankConnection.");

            if (importDate.IsSet && importDate.Value == null)
                throw new ArgumentNullException(nameof(importDate), "Property is not nullable for class BankConnection.");

            if (updateStatus.IsSet && updateStatus.Value == null)
                throw new ArgumentNullException(nameof(updateStatus), "Property is not nullable for class BankConnection.");

            if (categorizationStatus.IsSet && categorizationStatus.Value == null)
                throw new ArgumentNullException(nameof(categorizationStatus), "Property is not nullable for class BankConnection.");

            if (interfaces.IsSet && interfaces.Value == null)
                throw new ArgumentNullException(nameof(interfaces), "Property is not nullable for class BankConnection.");

            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds), "Property is not nullable for class BankConnection.");

            if (bank.IsSet && bank.Value == null)
                throw new ArgumentNullException(nameof(bank), "Property is not nullable for class BankConnection.");

            // Optional fields may be absent but must not be null when present.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class BankConnection.");

            if (owners.IsSet && owners.Value == null)
                throw new ArgumentNullException(nameof(owners), "Property is not nullable for class BankConnection.");

            // Value.Value unwraps the Option and then the Nullable; the ! on the status fields
            // changes no behaviour, as the checks above already rule out null, and name and owners
            // are passed as Options to keep their set state.
            return new BankConnection(id.Value.Value, importDate.Value.Value, updateStatus.Value!.Value, categorizationStatus.Value!.Value, interfaces.Value, accountIds.Value, bank.Value, name, owners);
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConnection bankConnection, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object and lets WriteProperties fill in its members before closing it.
            writer.WriteStartObject();

            WriteProperties(writer, bankConnection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method WriteProperties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConnection bankConnection, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference members are validated before anything is written; Id, ImportDate and the
            // two statuses are value types and need no null check.
            if (bankConnection.Interfaces == null)
                throw new ArgumentNullException(nameof(bankConnection.Interfaces), "Property is required for class BankConnection.");

            if (bankConnection.AccountIds == null)
                throw new ArgumentNullException(nameof(bankConnection.AccountIds), "Property is required for class BankConnection.");

            if (bankConnection.Bank == null)
                throw new ArgumentNullException(nameof(bankConnection.Bank), "Property is required for class BankConnection.");

            // Optional members fail only when set to null through their setters; unset ones are
            // skipped.
            if (bankConnection.NameOption.IsSet && bankConnection.Name == null)
                throw new ArgumentNullException(nameof(bankConnection.Name), "Property is required for class BankConnection.");

            if (bankConnection.OwnersOption.IsSet && bankConnection.Owners == null)
                throw new ArgumentNullException(nameof(bankConnection.Owners), "Property is required for class BankConnection.");

            writer.WriteNumber("id", bankConnection.Id);
            // The date is written as text with ImportDateFormat: seven fractional-second digits,
            // then K, which adds Z for UTC values, the offset for local ones and nothing for
            // unspecified ones; changing the static property affects every later write.
            writer.WriteString("importDate", bankConnection.ImportDate.ToString(ImportDateFormat));
            // Throws NotImplementedException for any status other than READY, after id and
            // importDate have already been written.
            var updateStatusRawValue = BankConnection.UpdateStatusEnumToJsonValue(bankConnection.UpdateStatus);
            writer.WriteString("updateStatus", updateStatusRawValue);
            // The categorization status is turned into its JSON text by its own value converter.
            var categorizationStatusRawValue = Model.CategorizationStatusValueConverter.ToJsonValue(bankConnection.CategorizationStatus);
            writer.WriteString("categorizationStatus", categorizationStatusRawValue);

            // The lists and the bank go through the serializer with the caller's options, so the
            // bank is written by the converter selected for Bank, which applies its own
            // required-member checks.
            writer.WritePropertyName("interfaces");
            JsonSerializer.Serialize(writer, bankConnection.Interfaces, jsonSerializerOptions);
            writer.WritePropertyName("accountIds");
            JsonSerializer.Serialize(writer, bankConnection.AccountIds, jsonSerializerOptions);
            writer.WritePropertyName("bank");
            JsonSerializer.Serialize(writer, bankConnection.Bank, jsonSerializerOptions);
            // Name is written only when set, so an absent name stays absent instead of becoming a
            // JSON null.
            if (bankConnection.NameOption.IsSet)
                    writer.WriteString("name", bankConnection.Name);

            // Owners is likewise omitted when unset; when set, the check above has already ensured
            // it is not null.
            if (bankConnection.OwnersOption.IsSet)
            {
                writer.WritePropertyName("owners");
                JsonSerializer.Serialize(writer, bankConnection.Owners, jsonSerializerOptions);
            }
        }
    }
}
