namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts values to and from <see cref="CategorizationRuleDirection" /> .
    /// </summary>
    public static class CategorizationRuleDirectionValueConverter
    {
        /// <summary>
        /// Converts a value to <see cref="CategorizationRuleDirection" />. Throws an exception when conversion is not supported.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static CategorizationRuleDirection FromString(string value)
        {
            // string.Equals is ordinal and case-sensitive, so "income" or " Income" do not match.
            // A null value throws NullReferenceException at the first comparison. Unknown text
            // throws NotImplementedException, not JsonException.
            if (value.Equals("Income"))
                return CategorizationRuleDirection.Income;

            if (value.Equals("Spending"))
                return CategorizationRuleDirection.Spending;

            if (value.Equals("Both"))
                return CategorizationRuleDirection.Both;

            throw new NotImplementedException("Could not convert value to type CategorizationRuleDirection: '" +
                                              value + "'");
        }

        /// <summary>
        /// Converts a value to <see cref="CategorizationRuleDirection" />. Returns null when conversion is not supported.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static CategorizationRuleDirection? FromStringOrDefault(string value)
        {
            // Matching is the same as in FromString, but unknown text returns null for the caller
            // to handle.
            if (value.Equals("Income"))
                return CategorizationRuleDirection.Income;
            if (value.Equals("Spending"))
                return CategorizationRuleDirection.Spending;
            if (value.Equals("Both"))
                return CategorizationRuleDirection.Both;
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CategorizationRuleDirection"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(CategorizationRuleDirection value)
        {
            // These are exactly the strings that FromString accepts, so the three values
            // round-trip. A value cast from an integer outside the three members reaches the throw
            // below.
            if (value == CategorizationRuleDirection.Income)
                return "Income";

            if (value == CategorizationRuleDirection.Spending)
                return "Spending";

            if (value == CategorizationRuleDirection.Both)
                return "Both";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
