/*
 * Holds a token response with four required fields and an optional refresh token, and converts it
 * to and from JSON through the converter named in its attribute. Read walks the properties of one
 * object and collects each known value into an Option, so an absent property can be told apart
 * from one that is present. It then rejects any missing or null required field before calling the
 * constructor. Write checks the three required strings, writes them with expires_in, and adds
 * refresh_token only when its Option is set and non-null. RefreshToken reads and writes through
 * RefreshTokenOption, so assigning RefreshToken, even to null, marks it as set.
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
    /// AccessToken
    /// </summary>
    [JsonConverter(typeof(AccessTokenJsonConverter))]
    public class AccessToken
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessToken" /> class.
        /// </summary>
        /// <param name="token">token (required).</param>
        /// <param name="tokenType">tokenType (required).</param>
        /// <param name="expiresIn">expiresIn (required).</param>
        /// <param name="scope">scope (required).</param>
        /// <param name="refreshToken">refreshToken.</param>
        [JsonConstructor]
        public AccessToken(string token, string tokenType, int expiresIn, string scope, Option<string?> refreshToken = default)
        {
            // The constructor stores its arguments without null checks; the converter's Read is
            // what makes sure the required strings are present and non-null.
            Token = token;
            TokenType = tokenType;
            ExpiresIn = expiresIn;
            Scope = scope;
            // The Option is kept as given, so a token built without a refresh token keeps it unset
            // and Write leaves refresh_token out.
            RefreshTokenOption = refreshToken;
        }

        /// <summary>
        /// Gets or sets the Token
        /// </summary>
        [JsonPropertyName("access_token")]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the TokenType
        /// </summary>
        [JsonPropertyName("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Gets or sets the ExpiresIn
        /// </summary>
        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Gets or sets the Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Used to track the state of RefreshToken
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RefreshTokenOption { get; private set; }

        /// <summary>
        /// Gets or sets the RefreshToken
        /// </summary>
        [JsonPropertyName("refresh_token")]
        public string? RefreshToken { get { return this.RefreshTokenOption; } set { this.RefreshTokenOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="AccessToken" />
    /// </summary>
    public class AccessTokenJsonConverter : JsonConverter<AccessToken>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccessToken" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccessToken Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; property names belonging to this object sit exactly one
            // level deeper. For a top-level object at depth 0, its names are at depth 1, while
            // names inside a nested value under an unknown key are at depth 2 and are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than the start of an object or array, such as a bare string or
            // number, raises JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts at its default and only a matching property in the JSON replaces
            // it, which is how the IsSet checks below detect absence.
            Option<string?> token = default;
            Option<string?> tokenType = default;
            Option<int?> expiresIn = default;
            Option<string?> scope = default;
            Option<string?> refreshToken = default;

            // Reads token by token until the end token at the starting depth; the end tokens of
            // nested values under unknown keys are deeper and do not stop the loop.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value, which the switch then reads.
                    utf8JsonReader.Read();

                    // Names are matched exactly and case-sensitively, and unknown names fall to
                    // default and are ignored. A name repeated in the JSON overwrites the earlier
                    // value.
                    switch (propertyName)
                    {
                        case "access_token":
                            // GetString returns null for a JSON null, so a null access_token is
                            // recorded as set but null and fails the not-null check below rather
                            // than the required check.
                            token = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "token_type":
                            tokenType = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "expires_in":
                            // Unlike the strings, a null expires_in leaves its Option unset, so it
                            // is reported as missing. A number such as 3600 becomes 3600, while a
                            // quoted value makes GetInt32 throw, and so does a number that is not
                            // a whole Int32, such as 3.5.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                expiresIn = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "scope":
                            scope = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "refresh_token":
                            // A null refresh_token is treated like an absent one, which keeps it
                            // optional.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                refreshToken = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence is checked for all four required fields before any null check, so JSON
            // missing several of them reports the first in this order: token, tokenType,
            // expiresIn, scope.
            if (!token.IsSet)
                throw new ArgumentException("Property is required for class AccessToken.", nameof(token));

            if (!tokenType.IsSet)
                throw new ArgumentException("Property is required for class AccessToken.", nameof(tokenType));

            if (!expiresIn.IsSet)
                throw new ArgumentException("Property is required for class AccessToken.", nameof(expiresIn));

            if (!scope.IsSet)
                throw new ArgumentException("Property is required for class AccessToken.", nameof(scope));

            if (token.Value == null)
                throw new ArgumentNullException(nameof(token), "Property is not nullable for class AccessToken.");

            if (tokenType.Value == null)
                throw new ArgumentNullException(nameof(tokenType), "Property is not nullable for class AccessToken.");

            if (expiresIn.Value == null)
                throw new ArgumentNullException(nameof(expiresIn), "Property is not nullable for class AccessToken.");

            if (scope.Value == null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class AccessToken.");

            // refreshToken is passed on as an Option, so the object keeps whether the JSON carried
            // it.
            return new AccessToken(token.Value!, tokenType.Value!, expiresIn.Value!.Value!, scope.Value!, refreshToken);
        }

        /// <summary>
        /// Serializes a <see cref="AccessToken" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accessToken"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccessToken accessToken, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the members and never opens or closes an object, so
            // Write adds the surrounding braces.
            WriteProperties(writer, accessToken, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AccessToken" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accessToken"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccessToken accessToken, JsonSerializerOptions jsonSerializerOptions)
        {
            // The three strings are checked before any property is written; ExpiresIn is an int
            // and needs no check.
            if (accessToken.Token == null)
                throw new ArgumentNullException(nameof(accessToken.Token), "Property is required for class AccessToken.");

            if (accessToken.TokenType == null)
                throw new ArgumentNullException(nameof(accessToken.TokenType), "Property is required for class AccessToken.");

            if (accessToken.Scope == null)
                throw new ArgumentNullException(nameof(accessToken.Scope), "Property is required for class AccessToken.");

            writer.WriteString("access_token", accessToken.Token);

            writer.WriteString("token_type", accessToken.TokenType);

            writer.WriteNumber("expires_in", accessToken.ExpiresIn);

            writer.WriteString("scope", accessToken.Scope);

            // The refresh token is written only when its Option is set and non-null, so a null
            // RefreshToken produces no refresh_token key at all rather than a JSON null.
            if (accessToken.RefreshTokenOption.IsSet && accessToken.RefreshTokenOption.Value != null)
                writer.WriteString("refresh_token", accessToken.RefreshToken);
        }
    }
}
