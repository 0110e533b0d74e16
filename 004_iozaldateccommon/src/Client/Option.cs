namespace io.zaldatec.common.Client
{
    /// <summary>
    /// A wrapper for an optional value. The default value is unset, so it tells a property that was
    /// not given apart from one given as null.
    /// </summary>
    /// <typeparam name="TType">Type of the wrapped value</typeparam>
    public readonly struct Option<TType>
    {
        /// <summary>
        /// True when a value was given, even a null one.
        /// </summary>
        public bool IsSet { get; }

        /// <summary>
        /// True when no value was given.
        /// </summary>
        public bool IsUnset => !IsSet;

        /// <summary>
        /// The value given, or the type's default when unset.
        /// </summary>
        public TType Value { get; }

        /// <summary>
        /// Wraps a value as set.
        /// </summary>
        public Option(TType value)
        {
            IsSet = true;
            Value = value;
        }

        /// <summary>
        /// An unset option.
        /// </summary>
        public static Option<TType> None() => default;

        /// <summary>
        /// Unwraps the value; an unset option gives the type's default.
        /// </summary>
        public static implicit operator TType(Option<TType> option) => option.Value;

        /// <summary>
        /// Wraps a value as set; null gives an unset option, so the property is left out.
        /// </summary>
        public static implicit operator Option<TType>(TType value) => value is null ? default : new(value);
    }
}
