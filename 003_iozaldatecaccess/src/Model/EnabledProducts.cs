/*
 * Holds thirteen on/off flags and converts them to and from JSON, where every flag is mandatory.
 * The class is a plain holder whose constructor takes all flags, whose ToString prints one line
 * per flag and whose validation reports nothing. The converter's Read gathers top-level properties
 * into Option locals, rejects the object if any flag is missing or null, and then unwraps all of
 * them into the constructor. Write emits every flag unconditionally, so its output always contains
 * all the keys Read requires. The converter's key names in Read and Write must stay identical for
 * that round trip to hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;
/// <summary>
/// Defines EnabledProducts
/// </summary>
public partial class EnabledProducts : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EnabledProducts" /> class.
    /// </summary>
    [JsonConstructor]
    public EnabledProducts(bool access, bool webForm, bool customerDashboard, bool dataIntelligence, bool giroIdent, bool schufaApi, bool diLabelling, bool contractManager, bool giroCheck, bool kreditCheck, bool kreditCheckB2B, bool debitFlex, bool transparencyRegister)
    {
        // Every flag has to be supplied, since there are no defaults, and the converter calls this
        // only after all thirteen were read. The JsonConstructor attribute points System.Text.Json
        // at this constructor when it builds instances by reflection rather than through a
        // converter.
        Access = access;
        WebForm = webForm;
        CustomerDashboard = customerDashboard;
        DataIntelligence = dataIntelligence;
        GiroIdent = giroIdent;
        SchufaApi = schufaApi;
        DiLabelling = diLabelling;
        ContractManager = contractManager;
        GiroCheck = giroCheck;
        KreditCheck = kreditCheck;
        KreditCheckB2B = kreditCheckB2B;
        DebitFlex = debitFlex;
        TransparencyRegister = transparencyRegister;
    }

    /// <summary>
    /// Gets or Sets Access
    /// </summary>
    [JsonPropertyName("access")]
    public bool Access { get; set; }

    /// <summary>
    /// Gets or Sets WebForm
    /// </summary>
    [JsonPropertyName("webForm")]
    public bool WebForm { get; set; }

    /// <summary>
    /// Gets or Sets CustomerDashboard
    /// </summary>
    [JsonPropertyName("customerDashboard")]
    public bool CustomerDashboard { get; set; }

    /// <summary>
    /// Gets or Sets DataIntelligence
    /// </summary>
    [JsonPropertyName("dataIntelligence")]
    public bool DataIntelligence { get; set; }

    /// <summary>
    /// Gets or Sets GiroIdent
    /// </summary>
    [JsonPropertyName("giroIdent")]
    public bool GiroIdent { get; set; }

    /// <summary>
    /// Gets or Sets SchufaApi
    /// </summary>
    [JsonPropertyName("schufaApi")]
    public bool SchufaApi { get; set; }

    /// <summary>
    /// Gets or Sets DiLabelling
    /// </summary>
    [JsonPropertyName("diLabelling")]
    public bool DiLabelling { get; set; }

    /// <summary>
    /// Gets or Sets ContractManager
    /// </summary>
    [JsonPropertyName("contractManager")]
    public bool ContractManager { get; set; }

    /// <summary>
    /// Gets or Sets GiroCheck
    /// </summary>
    [JsonPropertyName("giroCheck")]
    public bool GiroCheck { get; set; }

    /// <summary>
    /// Gets or Sets KreditCheck
    /// </summary>
    [JsonPropertyName("kreditCheck")]
    public bool KreditCheck { get; set; }

    /// <summary>
    /// Gets or Sets KreditCheckB2B
    /// </summary>
    [JsonPropertyName("kreditCheckB2B")]
    public bool KreditCheckB2B { get; set; }

    /// <summary>
    /// Gets or Sets DebitFlex
    /// </summary>
    [JsonPropertyName("debitFlex")]
    public bool DebitFlex { get; set; }

    /// <summary>
    /// Gets or Sets TransparencyRegister
    /// </summary>
    [JsonPropertyName("transparencyRegister")]
    public bool TransparencyRegister { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Builds a multi-line dump with one indented "Name: value" line per flag. Append(bool)
        // writes True or False, so a set Access gives the line "  Access: True".
        StringBuilder sb = new StringBuilder();
        sb.Append("class EnabledProducts {\n");
        sb.Append("  Access: ").Append(Access).Append("\n");
        sb.Append("  WebForm: ").Append(WebForm).Append("\n");
        sb.Append("  CustomerDashboard: ").Append(CustomerDashboard).Append("\n");
        sb.Append("  DataIntelligence: ").Append(DataIntelligence).Append("\n");
        sb.Append("  GiroIdent: ").Append(GiroIdent).Append("\n");
        sb.Append("  SchufaApi: ").Append(SchufaApi).Append("\n");
        sb.Append("  DiLabelling: ").Append(DiLabelling).Append("\n");
        sb.Append("  ContractManager: ").Append(ContractManager).Append("\n");
        sb.Append("  GiroCheck: ").Append(GiroCheck).Append("\n");
        sb.Append("  KreditCheck: ").Append(KreditCheck).Append("\n");
        sb.Append("  KreditCheckB2B: ").Append(KreditCheckB2B).Append("\n");
        sb.Append("  DebitFlex: ").Append(DebitFlex).Append("\n");
        sb.Append("  TransparencyRegister: ").Append(TransparencyRegister).Append("\n");
        // The closing brace line also ends with a newline, so the result always ends in one.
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
        // No rules beyond the bool types: the iterator yields nothing, so validating any instance
        // reports no errors.
        yield break;
    }
}

/// <summary>
/// A Json converter for type EnabledProducts
/// </summary>
public class EnabledProductsJsonConverter : JsonConverter<EnabledProducts>
{
    /// <summary>
    /// Deserializes json to <see cref="EnabledProducts"/>
    /// </summary>
    public override EnabledProducts Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, used below to find this object's own closing token and its
        // direct properties.
        int currentDepth = utf8JsonReader.CurrentDepth;
        // Reading has to start on an opening token; anything else is rejected with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Remembers whether an object or an array was opened, so only the matching kind of closing
        // token ends the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each flag starts as not given and becomes given only when its property appears with a
        // true or false value.
        Option<bool?> access = default;
        Option<bool?> webForm = default;
        Option<bool?> customerDashboard = default;
        Option<bool?> dataIntelligence = default;
        Option<bool?> giroIdent = default;
        Option<bool?> schufaApi = default;
        Option<bool?> diLabelling = default;
        Option<bool?> contractManager = default;
        Option<bool?> giroCheck = default;
        Option<bool?> kreditCheck = default;
        Option<bool?> kreditCheckB2B = default;
        Option<bool?> debitFlex = default;
        Option<bool?> transparencyRegister = default;

        // Walks every token up to the matching closer, including those inside nested values.
        while (utf8JsonReader.Read())
        {
            // Stops only at the closing token at the starting depth; closers of nested values are
            // deeper and do not end the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Starting on an array, no property names occur one level down, because array elements
            // are values. Nothing is collected, and the required checks below then throw for the
            // first flag.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level deeper than the start are this object's properties. For
            // example, with the object opened at depth 2, its names sit at depth 3, and names
            // inside nested values at depth 4 or more are skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps onto the value token of the property just named.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "access":
                        // A JSON null leaves the flag not given, so it is later reported as
                        // missing by the required checks rather than as null.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        // GetBoolean accepts only true and false tokens and throws on anything
                        // else, such as a string or a number.
                        access = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "webForm":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        webForm = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "customerDashboard":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        customerDashboard = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "dataIntelligence":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        dataIntelligence = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "giroIdent":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        giroIdent = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "schufaApi":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        schufaApi = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "diLabelling":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        diLabelling = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "contractManager":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        contractManager = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "giroCheck":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        giroCheck = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "kreditCheck":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        kreditCheck = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "kreditCheckB2B":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        kreditCheckB2B = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "debitFlex":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        debitFlex = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "transparencyRegister":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;
                        transparencyRegister = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    // Unrecognised names are ignored. Nested values under them are walked by the
                    // loop, but their names fail the depth test.
                    default:
                        break;
                }
            }
        }

        // A flag absent from the JSON, or present as null, fails here with ArgumentException
        // naming the local. The checks run in declaration order, so the first missing flag is the
        // one reported. A duplicate key is not rejected: a later true or false overwrites an
        // earlier one.
        if (!access.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(access));

        if (!webForm.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(webForm));

        if (!customerDashboard.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(customerDashboard));

        if (!dataIntelligence.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(dataIntelligence));

        if (!giroIdent.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(giroIdent));

        if (!schufaApi.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(schufaApi));

        if (!diLabelling.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(diLabelling));

        if (!contractManager.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(contractManager));

        if (!giroCheck.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(giroCheck));

        if (!kreditCheck.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(kreditCheck));

        if (!kreditCheckB2B.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(kreditCheckB2B));

        if (!debitFlex.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(debitFlex));

        if (!transparencyRegister.IsSet)
            throw new ArgumentException("Property is required for class EnabledProducts.", nameof(transparencyRegister));

        // These run only once every flag is known to be given, and they reject a flag that is
        // given but holds null with ArgumentNullException.
        if (access.IsSet && access.Value == null)
            throw new ArgumentNullException(nameof(access), "Property is not nullable for class EnabledProducts.");

        if (webForm.IsSet && webForm.Value == null)
            throw new ArgumentNullException(nameof(webForm), "Property is not nullable for class EnabledProducts.");

        if (customerDashboard.IsSet && customerDashboard.Value == null)
            throw new ArgumentNullException(nameof(customerDashboard), "Property is not nullable for class EnabledProducts.");

        if (dataIntelligence.IsSet && dataIntelligence.Value == null)
            throw new ArgumentNullException(nameof(dataIntelligence), "Property is not nullable for class EnabledProducts.");

        if (giroIdent.IsSet && giroIdent.Value == null)
            throw new ArgumentNullException(nameof(giroIdent), "Property is not nullable for class EnabledProducts.");

        if (schufaApi.IsSet && schufaApi.Value == null)
            throw new ArgumentNullException(nameof(schufaApi), "Property is not nullable for class EnabledProducts.");

        if (diLabelling.IsSet && diLabelling.Value == null)
            throw new ArgumentNullException(nameof(diLabelling), "Property is not nullable for class EnabledProducts.");

        if (contractManager.IsSet && contractManager.Value == null)
            throw new ArgumentNullException(nameof(contractManager), "Property is not nullable for class EnabledProducts.");

        if (giroCheck.IsSet && giroCheck.Value == null)
            throw new ArgumentNullException(nameof(giroCheck), "Property is not nullable for class EnabledProducts.");

        if (kreditCheck.IsSet && kreditCheck.Value == null)
            throw new ArgumentNullException(nameof(kreditCheck), "Property is not nullable for class EnabledProducts.");

        if (kreditCheckB2B.IsSet && kreditCheckB2B.Value == null)
            throw new ArgumentNullException(nameof(kreditCheckB2B), "Property is not nullable for class EnabledProducts.");

        if (debitFlex.IsSet && debitFlex.Value == null)
            throw new ArgumentNullException(nameof(debitFlex), "Property is not nullable for class EnabledProducts.");

        if (transparencyRegister.IsSet && transparencyRegister.Value == null)
            throw new ArgumentNullException(nameof(transparencyRegister), "Property is not nullable for class EnabledProducts.");

        // Every Option is known to be given and non-null here, so each is unwrapped to its bool.
        // The argument order must match the constructor's parameter order: all are bool, so a swap
        // would compile but mix up flags.
        return new EnabledProducts(access.Value!.Value, webForm.Value!.Value, customerDashboard.Value!.Value, dataIntelligence.Value!.Value, giroIdent.Value!.Value, schufaApi.Value!.Value, diLabelling.Value!.Value, contractManager.Value!.Value, giroCheck.Value!.Value, kreditCheck.Value!.Value, kreditCheckB2B.Value!.Value, debitFlex.Value!.Value, transparencyRegister.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="EnabledProducts"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, EnabledProducts enabledProducts, JsonSerializerOptions jsonSerializerOptions)
    {
        // Wraps the properties in braces; WriteProperties on its own writes only name-value pairs
        // into an object already open.
        writer.WriteStartObject();

        WriteProperties(writer, enabledProducts, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="EnabledProducts"/>'s properties
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, EnabledProducts enabledProducts, JsonSerializerOptions jsonSerializerOptions)
    {
        // Every flag is written each time, with no given-or-not test, because a bool always has a
        // value. This keeps the output acceptable to Read, which requires all thirteen keys.
        writer.WriteBoolean("access", enabledProducts.Access);

        writer.WriteBoolean("webForm", enabledProducts.WebForm);

        writer.WriteBoolean("customerDashboard", enabledProducts.CustomerDashboard);

        writer.WriteBoolean("dataIntelligence", enabledProducts.DataIntelligence);

        writer.WriteBoolean("giroIdent", enabledProducts.GiroIdent);

        writer.WriteBoolean("schufaApi", enabledProducts.SchufaApi);

        writer.WriteBoolean("diLabelling", enabledProducts.DiLabelling);

        writer.WriteBoolean("contractManager", enabledProducts.ContractManager);

        writer.WriteBoolean("giroCheck", enabledProducts.GiroCheck);

        writer.WriteBoolean("kreditCheck", enabledProducts.KreditCheck);

        writer.WriteBoolean("kreditCheckB2B", enabledProducts.KreditCheckB2B);

        writer.WriteBoolean("debitFlex", enabledProducts.DebitFlex);

        // The key names here must match the case labels in Read exactly, or a written object would
        // fail the required checks when read back.
        writer.WriteBoolean("transparencyRegister", enabledProducts.TransparencyRegister);
    }
}
