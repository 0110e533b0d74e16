/*
 * Converts WebFormsPage to and from JSON with System.Text.Json. Read walks tokens until the
 * matching end token at its starting depth and picks out the top-level items and paging
 * properties. It hands their values to the serializer with the same options and rejects a page
 * that lacks either one. Write emits an object through WriteProperties, which requires both
 * properties to be non-null.
 */
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
	/// <summary>
	/// A Json converter for type <see cref="WebFormsPage"/>
	/// </summary>
	public class WebFormsPageJsonConverter : JsonConverter<WebFormsPage>
	{
		/// <summary>
		/// Deserializes json to <see cref="WebFormsPage"/>
		/// </summary>
		/// <param name="utf8JsonReader"></param>
		/// <param name="typeToConvert"></param>
		/// <param name="jsonSerializerOptions"></param>
		/// <returns></returns>
		/// <exception cref="JsonException"></exception>
		public override WebFormsPage Read(
			ref Utf8JsonReader utf8JsonReader,
			Type typeToConvert,
			JsonSerializerOptions jsonSerializerOptions)
		{
			// This is the depth of the opening token. Only property names one level deeper belong
			// to this page, and the end token back at this depth ends the loop.
			int currentDepth = utf8JsonReader.CurrentDepth;

			// An array start is accepted as well as an object start; in either case the loop stops
			// at the matching end token.
			if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
				throw new JsonException();

			JsonTokenType startingTokenType = utf8JsonReader.TokenType;

			Option<List<WebForm>> items = default;
			Option<Paging> paging = default;

			while (utf8JsonReader.Read())
			{
				if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
					break;

				if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
					break;

				// Names inside nested values sit deeper than this, so unknown nested objects are
				// passed over token by token without being matched.
				if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
				{
					string propertyName = utf8JsonReader.GetString();
					// Moves onto the property value so the switch can test its token type;
					// Deserialize then consumes the whole value.
					utf8JsonReader.Read();

					switch (propertyName)
					{
						case "items":
							// A JSON null leaves items unset, so it later fails as a missing
							// property rather than a null one.
							if (utf8JsonReader.TokenType == JsonTokenType.Null)
								break;

							items = new Option<List<WebForm>>(JsonSerializer.Deserialize<List<WebForm>>(ref utf8JsonReader, jsonSerializerOptions));
							break;
						case "paging":
							if (utf8JsonReader.TokenType == JsonTokenType.Null)
								break;

							paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions));
							break;
						default:
							break;
					}
				}
			}

			// A missing property throws ArgumentException, not JsonException.
			if (!items.IsSet)
				throw new ArgumentException("Property is required for class WebFormsPage.", nameof(items));

			// Example: {"items": [], "paging": null} fails here, because the null value never set
			// paging.
			if (!paging.IsSet)
				throw new ArgumentException("Property is required for class WebFormsPage.", nameof(paging));

			if (items.IsSet && items.Value == null)
				throw new ArgumentNullException(nameof(items), "Property is not nullable for class WebFormsPage.");

			if (paging.IsSet && paging.Value == null)
				throw new ArgumentNullException(nameof(paging), "Property is not nullable for class WebFormsPage.");

			return new WebFormsPage(items: items.Value, paging: paging.Value);
		}

		/// <summary>
		/// Serializes a <see cref="WebFormsPage"/>
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormsPage"></param>
		/// <param name="jsonSerializerOptions"></param>
		public override void Write(
			Utf8JsonWriter writer,
			WebFormsPage webFormsPage,
			JsonSerializerOptions jsonSerializerOptions)
		{
			writer.WriteStartObject();

			WriteProperties(writer, webFormsPage, jsonSerializerOptions);
			writer.WriteEndObject();
		}

		/// <summary>
		/// Serializes the properties of <see cref="WebFormsPage"/>
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormsPage"></param>
		/// <param name="jsonSerializerOptions"></param>
		public void WriteProperties(
			Utf8JsonWriter writer,
			WebFormsPage webFormsPage,
			JsonSerializerOptions jsonSerializerOptions)
		{
			// Both are checked before either property is written, although the start of the object
			// has already been written by Write.
			if (webFormsPage.Items == null)
				throw new ArgumentNullException(nameof(webFormsPage.Items), "Property is required for class WebFormsPage.");

			if (webFormsPage.Paging == null)
				throw new ArgumentNullException(nameof(webFormsPage.Paging), "Property is required for class WebFormsPage.");

			// Properties are always written in the order items, then paging, each serialized with
			// the caller's options.
			writer.WritePropertyName("items");
			JsonSerializer.Serialize(writer, webFormsPage.Items, jsonSerializerOptions);
			writer.WritePropertyName("paging");
			JsonSerializer.Serialize(writer, webFormsPage.Paging, jsonSerializerOptions);
		}
	}
}
