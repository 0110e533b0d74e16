using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
	/// <summary>
	/// Provides a static extension methods for <see cref="WebFormType"/>
	/// </summary>
	public static class WebFormTypeValueConverter
	{
		/// <summary>
		/// Converts a <see cref="string"/> to the <see cref="WebFormType"/> enum equivalent.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The enum equivalent of the string value.</returns>
		/// <exception cref="NotImplementedException"></exception>
		public static WebFormType FromString(string value)
		{
			// Matching is ordinal and case-sensitive, so "standing_order" matches nothing. The
			// value must not be null, because Equals is called on it.
			if (value.Equals("BANK_CONNECTION_IMPORT")) return WebFormType.BANKCONNECTIONIMPORT;
			if (value.Equals("BANK_CONNECTION_UPDATE")) return WebFormType.BANKCONNECTIONUPDATE;
			if (value.Equals("PAYMENT_WITH_ACCOUNT_ID")) return WebFormType.PAYMENTWITHACCOUNTID;
			if (value.Equals("STANDALONE_PAYMENT")) return WebFormType.STANDALONEPAYMENT;
			if (value.Equals("STANDING_ORDER")) return WebFormType.STANDINGORDER;
			if (value.Equals("DIRECT_DEBIT_WITH_ACCOUNT_ID")) return WebFormType.DIRECTDEBITWITHACCOUNTID;

			// Any string not listed throws NotImplementedException, so callers handling bad input
			// must catch that type.
			throw new NotImplementedException($"Could not convert value to type WebFormType: '{value}'");
		}

		/// <summary>
		/// Converts a <see cref="string"/> to the <see cref="WebFormType"/> enum equivalent, or null if none.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The enum equivalent of the string value.</returns>
		public static WebFormType? FromStringOrDefault(string value)
		{
			// This uses the same table as FromString. A new type must go into both lists and into
			// ToJsonValue, or reading and writing will disagree.
			if (value.Equals("BANK_CONNECTION_IMPORT")) return WebFormType.BANKCONNECTIONIMPORT;
			if (value.Equals("BANK_CONNECTION_UPDATE")) return WebFormType.BANKCONNECTIONUPDATE;
			if (value.Equals("PAYMENT_WITH_ACCOUNT_ID")) return WebFormType.PAYMENTWITHACCOUNTID;
			if (value.Equals("STANDALONE_PAYMENT")) return WebFormType.STANDALONEPAYMENT;
			if (value.Equals("STANDING_ORDER")) return WebFormType.STANDINGORDER;
			if (value.Equals("DIRECT_DEBIT_WITH_ACCOUNT_ID")) return WebFormType.DIRECTDEBITWITHACCOUNTID;

			// An unknown string returns null and leaves the choice to the caller; the JSON
			// converters turn it into JsonException.
			return null;
		}

		/// <summary>
		/// Converts the <see cref="WebFormType"/> enum to the json value equivalent.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>The json value equivalent of the enum.</returns>
		/// <exception cref="NotImplementedException"></exception>
		public static string ToJsonValue(WebFormType value)
		{
			// The text written is the EnumMember value, never the number. A value outside 1–6
			// throws, for example default(WebFormType), which is 0, or (WebFormType)7.
			if (value == WebFormType.BANKCONNECTIONIMPORT)
				return "BANK_CONNECTION_IMPORT";

			if (value == WebFormType.BANKCONNECTIONUPDATE)
				return "BANK_CONNECTION_UPDATE";

			if (value == WebFormType.PAYMENTWITHACCOUNTID)
				return "PAYMENT_WITH_ACCOUNT_ID";

			if (value == WebFormType.STANDALONEPAYMENT)
				return "STANDALONE_PAYMENT";

			if (value == WebFormType.STANDINGORDER)
				return "STANDING_ORDER";

			if (value == WebFormType.DIRECTDEBITWITHACCOUNTID)
				return "DIRECT_DEBIT_WITH_ACCOUNT_ID";

			throw new NotImplementedException($"Value could not be handled: '{value}'");
		}
	}

	/// <summary>
	/// A Json Converter for type <see cref="WebFormType"/>
	/// </summary>
	public class WebFormTypeJsonConverter : JsonConverter<WebFormType>
	{
		/// <summary>
		/// Returns a <see cref="WebFormType"/> from the Json object
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="typeToConvert"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		/// <exception cref="JsonException"></exception>
		public override WebFormType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			// The reader must be on a string or null token, because GetString throws for numbers,
			// booleans and objects.
			string? value = reader.GetString();

			WebFormType? result = value == null
				? null
				: WebFormTypeValueConverter.FromStringOrDefault(value);

			// Both a null string and an unlisted string end in JsonException.
			if (result != null)
				return (WebFormType)result;

			throw new JsonException();
		}

		/// <summary>
		/// Writes the <see cref="WebFormType"/> as a json value.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormType"></param>
		/// <param name="options"></param>
		public override void Write(Utf8JsonWriter writer, WebFormType webFormType, JsonSerializerOptions options)
		{
			writer.WriteStringValue(WebFormTypeValueConverter.ToJsonValue(webFormType));
		}
	}

	/// <summary>
	/// A Json Converter for nullable <see cref="WebFormType"/>
	/// </summary>
	public class WebFormTypeNullableJsonConverter : JsonConverter<WebFormType?>
	{
		/// <summary>
		/// Returns a <see cref="WebFormType"/> from the Json object
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="typeToConvert"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		/// <exception cref="JsonException"></exception>
		public override WebFormType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			// Strings outside the table throw JsonException, the same as in the non-nullable
			// converter.
			string? value = reader.GetString();

			WebFormType? result = value == null
				? null
				: WebFormTypeValueConverter.FromStringOrDefault(value);

			if (result != null)
				return (WebFormType)result;

			throw new JsonException();
		}

		/// <summary>
		/// Writes the <see cref="WebFormType"/> as a json value.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="webFormType"></param>
		/// <param name="options"></param>
		public override void Write(Utf8JsonWriter writer, WebFormType? webFormType, JsonSerializerOptions options)
		{
			writer.WriteStringValue(webFormType.HasValue ? WebFormTypeValueConverter.ToJsonValue(webFormType.Value) : "null");
		}
	}
}
