using System.Text.Json;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Provides a <see cref="JsonSerializerOptions"/> instance.
    /// </summary>
    public class JsonSerializerOptionsProvider
    {
        /// <summary>
        /// Returns the <see cref="JsonSerializerOptions"/> instance.
        /// </summary>
         public JsonSerializerOptions Options { get; }

         /// <summary>
         /// Keeps the given instance, so later changes to it are seen by every user of this
         /// provider.
         /// </summary>
         public JsonSerializerOptionsProvider(JsonSerializerOptions options)
         {
             Options = options;
         }
    }
}
