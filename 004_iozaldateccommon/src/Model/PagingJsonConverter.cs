/*
 * Converts Paging to and from a JSON object with the four numeric members page, perPage, pageCount
 * and totalCount. Read records each recognized top-level member in an Option, so presence can be
 * told apart from absence, and builds Paging only when all four were found; Write emits the same
 * four names.
 */
namespace io.zaldatec.common.Model
{
    /// <summary>
    /// A Json converter for the <see cref="Paging"/> class.
    /// </summary>
    public class PagingJsonConverter : System.Text.Json.Serialization.JsonConverter<Paging>
    {
        /// <summary>
        /// Reads a <see cref="Paging"/> instance from the Reader. 
        /// </summary>
        public override Paging Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Members of this object sit one level deeper, and the matching closing token returns
            // to this depth.
            var startingDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, including a JSON null, is rejected
            // here.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            {
                throw new System.Text.Json.JsonException();
            }

            var startingTokenType = utf8JsonReader.TokenType;

            // Each stays at its default until a non-null value for that name is read; the checks
            // after the loop use IsSet to tell the two apart.
            io.zaldatec.common.Client.Option<int?> page = default;
            io.zaldatec.common.Client.Option<int?> perPage = default;
            io.zaldatec.common.Client.Option<int?> pageCount = default;
            io.zaldatec.common.Client.Option<long?> totalCount = default;

            // Closing tokens at deeper levels do not stop the loop; only the end token at
            // startingDepth does.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only names directly inside the starting object count: with startingDepth 0, a
                // name at depth 1 is read, while one inside a nested object at depth 2 is skipped.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();

                    // Advance to the value; for an unknown name holding an object or array, the
                    // following iterations pass over its contents without matching anything.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "page":
                            // A JSON null leaves page unset, so it later fails the required check
                            // rather than the nullable one.
                            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null)
                                break;

                            // GetInt32 throws if the token is not a number that fits in an Int32;
                            // a repeated name overwrites the earlier value.
                            page = new io.zaldatec.common.Client.Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "perPage":
                            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null)
                                break;

                            perPage = new io.zaldatec.common.Client.Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "pageCount":
                            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null)
                                break;

                            pageCount = new io.zaldatec.common.Client.Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "totalCount":
                            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null)
                                break;

                            // Only totalCount is read as a 64-bit value.
                            totalCount = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing members are checked in the order page, perPage, pageCount, totalCount, so
            // only the first missing one is reported.
            if (!page.IsSet)
                throw new System.ArgumentException("Property is required for class Paging.", nameof(page));

            if (!perPage.IsSet)
                throw new System.ArgumentException("Property is required for class Paging.", nameof(perPage));

            if (!pageCount.IsSet)
                throw new System.ArgumentException("Property is required for class Paging.", nameof(pageCount));

            if (!totalCount.IsSet)
                throw new System.ArgumentException("Property is required for class Paging.", nameof(totalCount));

            if (page.IsSet && page.Value == null)
                throw new System.ArgumentNullException(nameof(page), "Property is not nullable for class Paging.");

            if (perPage.IsSet && perPage.Value == null)
                throw new System.ArgumentNullException(nameof(perPage), "Property is not nullable for class Paging.");

            if (pageCount.IsSet && pageCount.Value == null)
                throw new System.ArgumentNullException(nameof(pageCount), "Property is not nullable for class Paging.");

            if (totalCount.IsSet && totalCount.Value == null)
                throw new System.ArgumentNullException(nameof(totalCount), "Property is not nullable for class Paging.");

            // For {"page":2,"perPage":50,"pageCount":3,"totalCount":120} this yields Paging(2, 50,
            // 3, 120).
            return new Paging(page.Value!.Value!, perPage.Value!.Value!, pageCount.Value!.Value!, totalCount.Value!.Value!);
        }

        /// <summary>
        /// Writes a <see cref="Paging"/> instance to the Writer.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, Paging paging, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paging, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of class <see cref="Paging"/>
        /// </summary>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, Paging paging, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Writes the members in the fixed order page, perPage, pageCount, totalCount, matching
            // the names Read looks for; no brackets are added, so a caller must already have
            // opened an object.
            writer.WriteNumber("page", paging.Page);

            writer.WriteNumber("perPage", paging.PerPage);

            writer.WriteNumber("pageCount", paging.PageCount);

            writer.WriteNumber("totalCount", paging.TotalCount);
        }
    }
}
