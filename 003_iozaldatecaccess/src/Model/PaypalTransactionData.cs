#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Contains additional information about a sale that was made via PayPal.
    /// </summary>
    public class PaypalTransactionData : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaypalTransactionData" /> class.
        /// </summary>
        /// <param name="invoiceNumber">The seller's merchant-assigned invoice that the buyer refers to..</param>
        /// <param name="fee">The payment processing fee, subject to possible changes pursuant to the PayPal end user agreement..</param>
        /// <param name="net">The payment amount without fees charged by PayPal..</param>
        /// <param name="subtype">Indicates whether the transaction is an &#x60;ECHECK&#x60; or not..</param>
        /// <param name="paidTo">The email addresses of the receivers of the payment. May contain more than one element if multiple parties are receiving funds in the transaction, in which case the \&quot;amount\&quot; field contains a total amount received from the buyer before paying fees to PayPal..</param>
        /// <param name="paidWith">The transactions supplementary paid with information (e.g. credit card, bank account)..</param>
        [JsonConstructor]
        public PaypalTransactionData(Option<string?> invoiceNumber = default, Option<decimal?> fee = default, Option<decimal?> net = default, Option<string?> subtype = default, Option<List<string>?> paidTo = default, Option<List<string>?> paidWith = default)
        {
            // Every field is optional. An Option left at its default stays unset, and Write omits
            // it.
            InvoiceNumberOption = invoiceNumber;
            FeeOption = fee;
            NetOption = net;
            SubtypeOption = subtype;
            PaidToOption = paidTo;
            PaidWithOption = paidWith;
        }

        /// <summary>
        /// The seller&#39;s merchant-assigned invoice that the buyer refers to.
        /// </summary>
        /// <value>The seller&#39;s merchant-assigned invoice that the buyer refers to.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> InvoiceNumberOption { get; private set; }

        /// <summary>
        /// The seller&#39;s merchant-assigned invoice that the buyer refers to.
        /// </summary>
        /// <value>The seller&#39;s merchant-assigned invoice that the buyer refers to.</value>
        [JsonPropertyName("invoiceNumber")]
        public string? InvoiceNumber { get { return this.InvoiceNumberOption; } set { this.InvoiceNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// The payment processing fee, subject to possible changes pursuant to the PayPal end user agreement.
        /// </summary>
        /// <value>The payment processing fee, subject to possible changes pursuant to the PayPal end user agreement.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> FeeOption { get; private set; }

        /// <summary>
        /// The payment processing fee, subject to possible changes pursuant to the PayPal end user agreement.
        /// </summary>
        /// <value>The payment processing fee, subject to possible changes pursuant to the PayPal end user agreement.</value>
        [JsonPropertyName("fee")]
        public decimal? Fee { get { return this.FeeOption; } set { this.FeeOption = new Option<decimal?>(value); } }

        /// <summary>
        /// The payment amount without fees charged by PayPal.
        /// </summary>
        /// <value>The payment amount without fees charged by PayPal.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> NetOption { get; private set; }

        /// <summary>
        /// The payment amount without fees charged by PayPal.
        /// </summary>
        /// <value>The payment amount without fees charged by PayPal.</value>
        [JsonPropertyName("net")]
        public decimal? Net { get { return this.NetOption; } set { this.NetOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Indicates whether the transaction is an &#x60;ECHECK&#x60; or not.
        /// </summary>
        /// <value>Indicates whether the transaction is an &#x60;ECHECK&#x60; or not.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SubtypeOption { get; private set; }

        /// <summary>
        /// Indicates whether the transaction is an &#x60;ECHECK&#x60; or not.
        /// </summary>
        /// <value>Indicates whether the transaction is an &#x60;ECHECK&#x60; or not.</value>
        [JsonPropertyName("subtype")]
        public string? Subtype { get { return this.SubtypeOption; } set { this.SubtypeOption = new Option<string?>(value); } }

        /// <summary>
        /// The email addresses of the receivers of the payment. May contain more than one element if multiple parties are receiving funds in the transaction, in which case the \&quot;amount\&quot; field contains a total amount received from the buyer before paying fees to PayPal.
        /// </summary>
        /// <value>The email addresses of the receivers of the payment. May contain more than one element if multiple parties are receiving funds in the transaction, in which case the \&quot;amount\&quot; field contains a total amount received from the buyer before paying fees to PayPal.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>?> PaidToOption { get; private set; }

        /// <summary>
        /// The email addresses of the receivers of the payment. May contain more than one element if multiple parties are receiving funds in the transaction, in which case the \&quot;amount\&quot; field contains a total amount received from the buyer before paying fees to PayPal.
        /// </summary>
        /// <value>The email addresses of the receivers of the payment. May contain more than one element if multiple parties are receiving funds in the transaction, in which case the \&quot;amount\&quot; field contains a total amount received from the buyer before paying fees to PayPal.</value>
        [JsonPropertyName("paidTo")]
        public List<string>? PaidTo { get { return this.PaidToOption; } set { this.PaidToOption = new Option<List<string>?>(value); } }

        /// <summary>
        /// The transactions supplementary paid with information (e.g. credit card, bank account).
        /// </summary>
        /// <value>The transactions supplementary paid with information (e.g. credit card, bank account).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>?> PaidWithOption { get; private set; }

        /// <summary>
        /// The transactions supplementary paid with information (e.g. credit card, bank account).
        /// </summary>
        /// <value>The transactions supplementary paid with information (e.g. credit card, bank account).</value>
        [JsonPropertyName("paidWith")]
        public List<string>? PaidWith { get { return this.PaidWithOption; } set { this.PaidWithOption = new Option<List<string>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists are appended through object.ToString, so PaidTo and PaidWith print as their
            // type name rather than their items. Fee and Net use the current culture's number
            // format.
            var sb = new StringBuilder();
            sb.Append("class PaypalTransactionData {\n");
            sb.Append("  InvoiceNumber: ").Append(InvoiceNumber).Append("\n");
            sb.Append("  Fee: ").Append(Fee).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            sb.Append("  Subtype: ").Append(Subtype).Append("\n");
            sb.Append("  PaidTo: ").Append(PaidTo).Append("\n");
            sb.Append("  PaidWith: ").Append(PaidWith).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // There are no rules to check, so every instance validates successfully.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaypalTransactionData" />
    /// </summary>
    public class PaypalTransactionDataJsonConverter : JsonConverter<PaypalTransactionData>
    {
        /// <summary>
        /// Deserializes json to <see cref="PaypalTransactionData" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="System.ArgumentNullException">Thrown when a value that is not valid for [NotNull] property is found.</exception>
        /// <returns></returns>
        public override PaypalTransactionData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth at the opening token marks where this object ends. Nested values of
            // unknown keys are skipped by depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Accepts an object or an array as the opening token. Any other token is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> invoiceNumberOption = default;
            Option<decimal?> feeOption = default;
            Option<decimal?> netOption = default;
            Option<string?> subtypeOption = default;
            Option<List<string>?> paidToOption = default;
            Option<List<string>?> paidWithOption = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only property names directly under the opening token are handled.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "invoiceNumber":
                            // A null token sets the option to null, which is rejected after the
                            // loop. An absent key simply stays unset.
                            invoiceNumberOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fee":
                            // For fee and net, a null token leaves the option unset, so "fee":
                            // null is accepted and treated as absent.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                feeOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "net":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                netOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "subtype":
                            subtypeOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paidTo":
                            // A null token leaves the list unset. Otherwise Deserialize reads the
                            // whole array with the caller's options and leaves the reader on its
                            // closing token.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paidToOption = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paidWith":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paidWithOption = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only invoiceNumber and subtype can reach this state from the loop above. The numeric
            // and list fields are never set to null.
            if (invoiceNumberOption.IsSet && invoiceNumberOption.Value == null)
                throw new ArgumentNullException("invoiceNumber", "Property is not nullable for class PaypalTransactionData.");

            if (feeOption.IsSet && feeOption.Value == null)
                throw new ArgumentNullException("fee", "Property is not nullable for class PaypalTransactionData.");

            if (netOption.IsSet && netOption.Value == null)
                throw new ArgumentNullException("net", "Property is not nullable for class PaypalTransactionData.");

            if (subtypeOption.IsSet && subtypeOption.Value == null)
                throw new ArgumentNullException("subtype", "Property is not nullable for class PaypalTransactionData.");

            if (paidToOption.IsSet && paidToOption.Value == null)
                throw new ArgumentNullException("paidTo", "Property is not nullable for class PaypalTransactionData.");

            if (paidWithOption.IsSet && paidWithOption.Value == null)
                throw new ArgumentNullException("paidWith", "Property is not nullable for class PaypalTransactionData.");

            // Options are passed through unchanged, so which fields were present survives into the
            // new instance.
            return new PaypalTransactionData(invoiceNumberOption, feeOption, netOption, subtypeOption, paidToOption, paidWithOption);
        }

        /// <summary>
        /// Serializes a <see cref="PaypalTransactionData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paypalTransactionData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PaypalTransactionData paypalTransactionData, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paypalTransactionData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PaypalTransactionData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paypalTransactionData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PaypalTransactionData paypalTransactionData, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null through a setter marks the option as set. These four properties then
            // fail here rather than being written as JSON null. Fee and Net have no such check.
            if (paypalTransactionData.InvoiceNumberOption.IsSet && paypalTransactionData.InvoiceNumber == null)
                throw new ArgumentNullException(nameof(paypalTransactionData.InvoiceNumber), "Property is required for class PaypalTransactionData.");

            if (paypalTransactionData.SubtypeOption.IsSet && paypalTransactionData.Subtype == null)
                throw new ArgumentNullException(nameof(paypalTransactionData.Subtype), "Property is required for class PaypalTransactionData.");

            if (paypalTransactionData.PaidToOption.IsSet && paypalTransactionData.PaidTo == null)
                throw new ArgumentNullException(nameof(paypalTransactionData.PaidTo), "Property is required for class PaypalTransactionData.");

            if (paypalTransactionData.PaidWithOption.IsSet && paypalTransactionData.PaidWith == null)
                throw new ArgumentNullException(nameof(paypalTransactionData.PaidWith), "Property is required for class PaypalTransactionData.");

            if (paypalTransactionData.InvoiceNumberOption.IsSet)
                writer.WriteString("invoiceNumber", paypalTransactionData.InvoiceNumber);

            if (paypalTransactionData.FeeOption.IsSet)
                writer.WriteNumber("fee", paypalTransactionData.FeeOption.Value!.Value!);

            if (paypalTransactionData.NetOption.IsSet)
                writer.WriteNumber("net", paypalTransactionData.NetOption.Value!.Value!);

            if (paypalTransactionData.SubtypeOption.IsSet)
                writer.WriteString("subtype", paypalTransactionData.Subtype);

            // The list is written with the caller's options, so any naming or converter settings
            // there also apply to its elements.
            if (paypalTransactionData.PaidToOption.IsSet)
            {
                writer.WritePropertyName("paidTo");
                JsonSerializer.Serialize(writer, paypalTransactionData.PaidTo, jsonSerializerOptions);
            }
            if (paypalTransactionData.PaidWithOption.IsSet)
            {
                writer.WritePropertyName("paidWith");
                JsonSerializer.Serialize(writer, paypalTransactionData.PaidWith, jsonSerializerOptions);
            }
        }
    }
}
