using System;

namespace io.zaldatec.access.Model;

/// <summary>
///  The transaction direction.
/// </summary>
public enum TransactionDirection
{
    /// <summary>
    /// Enum Spending for value: Spending
    /// </summary>
    Spending = 1,

    /// <summary>
    /// Enum Income for value: Income
    /// </summary>
    Income = 2
}

/// <summary>
///  Provides a set of static methods for writing TransactionDirection to Json and from Json.
/// </summary>
public static class TransactionDirectionValueConverter
{
    /// <summary>
    ///  Creates a TransactionDirection from the string.
    /// </summary>
    /// <returns>TransactionDirection</returns>
    public static TransactionDirection FromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "income" falls through to the exception. A
        // null value throws NullReferenceException from Equals before any match.
        if (value.Equals("Income")) return TransactionDirection.Income;
        if (value.Equals("Spending")) return TransactionDirection.Spending;

        throw new NotImplementedException("Could not convert value to type TransactionDirection: '" + value + "'");
    }

    /// <summary>
    ///  Converts to a nullable TransactionDirection unless null.
    /// </summary>
    /// <returns>The nullable TransactionDirection</returns>
    public static TransactionDirection? FromStringOrDefault(string value)
    {
        // Unrecognized text gives null instead of throwing, so the JSON converters raise their own
        // JsonException.
        if (value.Equals("Income")) return TransactionDirection.Income;
        if (value.Equals("Spending")) return TransactionDirection.Spending;
        return null;
    }

    /// <summary>
    ///  Converts to a string value.
    /// </summary>
    /// <returns>The string value of TransactionDirection</returns>
    public static string ToJsonValue(TransactionDirection value)
    {
        if (value == TransactionDirection.Income) return "Income";
        if (value == TransactionDirection.Spending) return "Spending";
        // This can only be reached by a value other than 1 or 2, such as
        // default(TransactionDirection), which is 0 because no member is zero.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
