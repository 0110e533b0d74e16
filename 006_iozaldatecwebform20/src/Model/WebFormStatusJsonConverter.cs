using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
	/// <summary>
	/// Provides a static extension methods for <see cref="WebFormStatus"/>
	/// </summary>
	public static class WebFormStatusValueConverter
	{
		/// <summary>
		/// Converts a <see cref="string"/> to the <see cref="WebFormStatus"/> enum equivalent.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The enum equivalent of the string value.</returns>
		/// <exception cref="NotImplementedException"></exception>
		public static WebFormStatus FromString(string value)
		{
			// Matching is ordinal and case-sensitive, so "completed" matches nothing. The value
			// must not be null, because Equals is called on it.
			if (value.Equals("NOT_YET_OPENED")) return WebFormStatus.NOTYETOPENED;
			if (value.Equals("IN_PROGRESS")) return WebFormStatus.INPROGRESS;
			if (value.Equals("COMPLETED")) return WebFormStatus.COMPLETED;
			if (value.Equals("COMPLETED_WITH_ERROR")) return WebFormStatus.COMPLETEDWITHERROR;
			if (value.Equals("EXPIRED")) return WebFormStatus.EXPIRED;
			if (value.Equals("ABORTED")) return WebFormStatus.ABORTED;
			if (value.Equals("CANCELLED")) return WebFormStatus.CANCELLED;

			// Any string not listed throws NotImplementedException, so callers handling bad input
			// must catch that type.
			throw new NotImplementedException($"Could not convert value to type WebFormStatus: '{value}'");
		}

		/// <summary>
		/// Converts a <see cref="string"/> to the <see cref="WebFormStatus"/> enum equivalent, or null if none.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The enum equivalent of the string value.</returns>
		public static WebFormStatus? FromStringOrDefault(string value)
		{
			// This uses the same table as FromString. A new status must go into both lists and
			// into ToJsonValue, or reading and writing will disagree.
			if (value.Equals("NOT_YET_OPENED")) return WebFormStatus.NOTYETOPENED;
			if (value.Equals("IN_PROGRESS")) return WebFormStatus.INPROGRESS;
			if (value.Equals("COMPLETED")) return WebFormStatus.COMPLETED;
			if (value.Equals("COMPLETED_WITH_ERROR")) return WebFormStatus.COMPLETEDWITHERROR;
			if (value.Equals("EXPIRED")) return WebFormStatus.EXPIRED;
			if (value.Equals("ABORTED")) return WebFormStatus.ABORTED;
			if (value.Equals("CANCELLED")) return WebFormStatus.CANCELLED;

			// An unknown string returns null and leaves the choice to the caller; the JSON
			// converters turn it into JsonException.
			return null;
		}

		/// <summary>
		/// Converts the <see cref="WebFormStatus"/> enum to the json value equivalent.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The json value equivalent of the enum.</returns>
		/// <exception cref="NotImplementedException"></exception>
		public static string ToJsonValue(WebFormStatus value)
		{
			// The text written is the EnumMember value, never the number. A value outside 1–7
			// throws, and that includes default(WebFormStatus), which is 0.
			if (value == WebFormStatus.NOTYETOPENED)
				return "NOT_YET_OPENED";

			if (value == WebFormStatus.INPROGRESS)
				return "IN_PROGRESS";

			if (value == WebFormStatus.COMPLETED)
				return "COMPLETED";

			if (value == WebFormStatus.COMPLETEDWITHERROR)
				return "COMPLETED_WITH_ERROR";

			if (value == WebFormStatus.EXPIRED)
				return "EXPIRED";

			if (value == WebFormStatus.ABORTED)
				return "ABORTED";

			if (value == WebFormStatus.CANCELLED)
				return "CANCELLED";

			throw new NotImplementedException($"Value could not be handled: '{value}'");
		}
	}

	/// <summary>
	/// A Json Converter for type <see cref="WebFormStatus"/>
	/// </summary>
	public class WebFormStatusJsonConverter : JsonConverter<WebFormStatus>
	{
		/// <summary>
		/// Returns a <see cref="WebFormStatus"/> from the Json object
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="typeToConvert"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		/// <exception cref="JsonException"></exception>
		public override WebFormStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			// The reader must be on a string or null token, because GetString throws for numbers,
			// booleans and objects.
			string? value = reader.GetString();

			WebFormStatus? result = value == null
				? null
				: WebFormStatusValueConverter.FromStringOrDefault(value);

			// Both a null string and an unlisted string end in JsonException.
			if (result != null)
				return (WebFormStatus)result;

			throw new JsonException();
		}

		/// <summary>
		/// Writes the <see cref="WebFormStatus"/> as a json value.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormStatus"></param>
		/// <param name="options"></param>
		public override void Write(Utf8JsonWriter writer, WebFormStatus webFormStatus, JsonSerializerOptions options)
		{
			writer.WriteStringValue(WebFormStatusValueConverter.ToJsonValue(webFormStatus));
		}
	}

	/// <summary>
	/// A Json Converter for nullable <see cref="WebFormStatus"/>
	/// </summary>
	public class WebFormStatusNullableJsonConverter : JsonConverter<WebFormStatus?>
	{
		/// <summary>
		/// Returns a <see cref="WebFormStatus"/> from the Json object
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="typeToConvert"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		/// <exception cref="JsonException"></exception>
		public override WebFormStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			// Strings outside the table throw JsonException, the same as in the non-nullable
			// converter.
			string? value = reader.GetString();

			WebFormStatus? result = value == null
				? null
				: WebFormStatusValueConverter.FromStringOrDefault(value);

			if (result != null)
				return (WebFormStatus)result;

			throw new JsonException();
		}

		/// <summary>
		/// Writes the <see cref="WebFormStatus"/> as a json value.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormStatus"></param>
		/// <param name="options"></param>
		public override void Write(Utf8JsonWriter writer, WebFormStatus? webFormStatus, JsonSerializerOptions options)
		{
			if (webFormStatus.HasValue)
				writer.WriteStringValue(WebFormStatusValueConverter.ToJsonValue(webFormStatus.Value));
			else
				writer.WriteNullValue();
		}
	}
}
