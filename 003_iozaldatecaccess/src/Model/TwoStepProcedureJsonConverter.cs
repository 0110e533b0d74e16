/*
 * Models a two-step procedure with three required members and one optional challenge type, and
 * converts it to and from JSON. The optional member lives in an Option so an omitted value can be
 * told apart from a set one; the three required ones are plain properties. Read gathers each known
 * property into a local Option, then validates in two passes, first that every required property
 * appeared, then that no appeared value is null, before calling the constructor. Write opens the
 * object and lets WriteProperties enforce the null rules and emit the members, always writing the
 * required ones and the challenge type only when its Option is set.
 */
using System;
using io.zaldatec.common.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// TwoStepProcedure
/// </summary>
[JsonConverter(typeof(TwoStepProcedureJsonConverter))]
public class TwoStepProcedure
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TwoStepProcedure" /> class.
    /// </summary>
    /// <param name="procedureId">procedureId (required).</param>
    /// <param name="procedureName">procedureName (required).</param>
    /// <param name="implicitExecute">implicitExecute (required).</param>
    /// <param name="procedureChallengeType">procedureChallengeType</param>
    public TwoStepProcedure(string procedureId, string procedureName, bool implicitExecute, Option<string?> procedureChallengeType = default)
    {
        // The required values are stored without checks; a null here is caught only when
        // WriteProperties runs.
        ProcedureId = procedureId;
        ProcedureName = procedureName;
        ImplicitExecute = implicitExecute;
        // The Option is kept as given, so its set or unset state passes straight through to
        // WriteProperties.
        ProcedureChallengeTypeOption = procedureChallengeType;
    }

    /// <summary>
    /// Gets or sets the ProcedureId
    /// </summary>
    [JsonPropertyName("procedureId")]
    public string ProcedureId { get; set; }

    /// <summary>
    /// Gets or sets the ProcedureName
    /// </summary>
    [JsonPropertyName("procedureName")]
    public string ProcedureName { get; set; }

    /// <summary>
    /// Gets or sets the ImplicitExecute
    /// </summary>
    [JsonPropertyName("implicitExecute")]
    public bool ImplicitExecute { get; set; }

    /// <summary>
    /// Used to track the state of ProcedureChallengeType
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> ProcedureChallengeTypeOption { get; private set; }

    /// <summary>
    /// Gets or sets the ProcedureChallengeType
    /// </summary>
    [JsonPropertyName("procedureChallengeType")]
    public string? ProcedureChallengeType { get { return this.ProcedureChallengeTypeOption; } set { this.ProcedureChallengeTypeOption = new Option<string?>(value); } }
}

/// <summary>
/// Defines the <see cref="TwoStepProcedureJsonConverter"/>
/// </summary>
public class TwoStepProcedureJsonConverter : JsonConverter<TwoStepProcedure>
{
    /// <summary>
    /// Returns a TwoStepProcedure from the Json object
    /// </summary>
    public override TwoStepProcedure Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Recorded so the loop stops at this object's own closing token and matches only its
        // direct property names, not those inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // An array start is also accepted, but an array holds no property names one level down, so
        // such input ends with every local unset and the required checks below throw.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each local becomes set only when its property is met, which is what the required checks
        // test; implicitExecute uses bool? so a set Option can still hold no value.
        Option<string?> procedureId = default;
        Option<string?> procedureName = default;
        Option<bool?> implicitExecute = default;
        Option<string?> procedureChallengeType = default;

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
                    case "procedureId":
                        // The null-forgiving operator has no runtime effect: a JSON null makes
                        // GetString return null, the Option becomes set with a null value, and the
                        // not-nullable check below throws ArgumentNullException.
                        procedureId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "procedureName":
                        procedureName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "implicitExecute":
                        // Unlike the strings, a JSON null leaves implicitExecute unset, so
                        // {"implicitExecute": null} fails the required check with
                        // ArgumentException rather than ArgumentNullException; a non-boolean token
                        // makes GetBoolean throw InvalidOperationException.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            implicitExecute = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "procedureChallengeType":
                        procedureChallengeType = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }
        // Presence is checked before nullness, so a missing procedureId reports ArgumentException
        // and a null one reports ArgumentNullException.
        if (!procedureId.IsSet)
            throw new ArgumentException("Property is required for class TwoStepProcedure.", nameof(procedureId));

        if (!procedureName.IsSet)
            throw new ArgumentException("Property is required for class TwoStepProcedure.", nameof(procedureName));

        if (!implicitExecute.IsSet)
            throw new ArgumentException("Property is required for class TwoStepProcedure.", nameof(implicitExecute));

        if (procedureId.IsSet && procedureId.Value == null)
            throw new ArgumentNullException(nameof(procedureId), "Property is not nullable for class TwoStepProcedure.");

        if (procedureName.IsSet && procedureName.Value == null)
            throw new ArgumentNullException(nameof(procedureName), "Property is not nullable for class TwoStepProcedure.");

        if (implicitExecute.IsSet && implicitExecute.Value == null)
            throw new ArgumentNullException(nameof(implicitExecute), "Property is not nullable for class TwoStepProcedure.");

        // The challenge type is optional but not nullable: leaving it out is accepted, while
        // sending it as null is refused.
        if (procedureChallengeType.IsSet && procedureChallengeType.Value == null)
            throw new ArgumentNullException(nameof(procedureChallengeType), "Property is not nullable for class TwoStepProcedure.");

        // The checks above prove implicitExecute set and non-null, so .Value unwraps the bool?;
        // the challenge type is passed as the Option itself so an absent property stays unset on
        // the new object.
        return new TwoStepProcedure(procedureId.Value!, procedureName.Value!, implicitExecute.Value!.Value, procedureChallengeType!);
    }

    /// <summary>
    /// Writes the TwoStepProcedure to Json.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TwoStepProcedure twoStepProcedure, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, twoStepProcedure, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the property for a TwoStepProcedure to Json.
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, TwoStepProcedure twoStepProcedure, JsonSerializerOptions jsonSerializerOptions)
    {

        // Nullable annotations are not enforced at run time, so the constructor and setters can
        // still hold null strings; they are refused here before anything is written.
        if (twoStepProcedure.ProcedureId == null)
            throw new ArgumentNullException(nameof(twoStepProcedure.ProcedureId), "Property is required for class TwoStepProcedure.");

        if (twoStepProcedure.ProcedureName == null)
            throw new ArgumentNullException(nameof(twoStepProcedure.ProcedureName), "Property is required for class TwoStepProcedure.");

        if (twoStepProcedure.ProcedureChallengeTypeOption.IsSet && twoStepProcedure.ProcedureChallengeType == null)
            throw new ArgumentNullException(nameof(twoStepProcedure.ProcedureChallengeType), "Property is required for class TwoStepProcedure.");

        writer.WriteString("procedureId", twoStepProcedure.ProcedureId);

        writer.WriteString("procedureName", twoStepProcedure.ProcedureName);

        // ImplicitExecute is a plain bool with no unset state, so it is always written, and false
        // is emitted rather than omitted.
        writer.WriteBoolean("implicitExecute", twoStepProcedure.ImplicitExecute);

        // An unset Option omits the member; when set, the check above has already ensured the
        // string is not null.
        if (twoStepProcedure.ProcedureChallengeTypeOption.IsSet)
            writer.WriteString("procedureChallengeType", twoStepProcedure.ProcedureChallengeType);
    }
}
