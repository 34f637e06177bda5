namespace SolteLio;

/// <summary>
///     Provides a base class for <see cref="IFormattable" /> instances.
/// </summary>
public abstract class Formattable: IFormattable
{
    /// <summary>
    ///     Provides a special <see cref="IFormattable" /> implementation which adds no additional formatting.
    /// </summary>
    public static readonly IFormattable Null = new NullFormattable();

    /// <summary>
    /// Subclasses must accept a null format and a null provider, since the parameterless ToString
    /// passes both as null.
    /// </summary>
    public abstract string ToString(string format, IFormatProvider formatProvider);

    /// <summary>
    ///     Converts a <see cref="System.DateTimeOffset" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(DateTimeOffset value) => new DelegateFormattable(value.ToString);

    /// <summary>
    ///     Converts a <see cref="System.DateTimeOffset" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(DateTimeOffset? value) =>
        value.HasValue ? new DelegateFormattable(value.Value.ToString) : null;

    /// <summary>
    ///     Converts a <see cref="System.DateTime" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(DateTime value) => new DelegateFormattable(value.ToString);

    /// <summary>
    ///     Converts a <see cref="System.DateTime" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(DateTime? value) =>
        value.HasValue ? new DelegateFormattable(value.Value.ToString) : null;

    /// <summary>
    ///     Converts a <see cref="System.TimeSpan" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(TimeSpan value) => new DelegateFormattable(value.ToString);

    /// <summary>
    ///     Converts a <see cref="System.TimeSpan" /> into a <see cref="Formattable" />.
    /// </summary>
    public static explicit operator Formattable(TimeSpan? value) =>
        value.HasValue ? new DelegateFormattable(value.Value.ToString) : null;

    /// <summary>
    ///     Provides a <see cref="IFormattable" /> implementation which simply calls the underlying <paramref name="value" />'s
    ///     <see cref="object.ToString()" /> method.
    /// </summary>
    public static IFormattable As([NotNull] object value) => value as IFormattable ?? new AsFormattable(value);

    /// <summary>
    ///     Provides a <see cref="IFormattable" /> implementation which calls the <paramref name="function" />.
    /// </summary>
    public static IFormattable Delegate([NotNull] Func<string, IFormatProvider, string> function) =>
        new DelegateFormattable(function);

    /// <summary>
    ///     Returns a <see cref="IFormattable" /> which wraps another <paramref name="formattable" /> with an explict
    ///     <paramref name="format" /> and <paramref name="formatProvider" />.
    /// </summary>
    public static IFormattable With([NotNull] IFormattable formattable, string format, IFormatProvider formatProvider) =>
        new WithFormatFormattable(formattable, format, formatProvider);

    /// <summary>
    ///     Returns a <see cref="IFormattable" /> which wraps another <paramref name="formattable" /> with an explict
    ///     <paramref name="format" /> and <paramref name="formatProvider" />, if an explicit <paramref name="format" /> and
    ///     <paramref name="formatProvider" />
    ///     are not given when it is used.
    /// </summary>
    public static IFormattable WithDefault([NotNull] IFormattable formattable, string format,
        IFormatProvider formatProvider) =>
        new WithDefaultFormatFormattable(formattable, format, formatProvider);

    /// <summary>
    ///     Returns the string representation.
    /// </summary>
    public override string ToString() => ToString(null, null);

    /// <summary>
    /// Ignores format and provider entirely; used only when the value is not already IFormattable.
    /// </summary>
    private class AsFormattable: Formattable
    {
        private readonly object _value;

        public AsFormattable(object value) => _value = value;

        /// <summary>
        /// Throws NullReferenceException at formatting time if a null value was wrapped.
        /// </summary>
        public override string ToString(string format, IFormatProvider formatProvider) => _value.ToString();
    }

    /// <summary>
    /// Backs the DateTime, DateTimeOffset and TimeSpan conversions by binding their
    /// ToString(string, IFormatProvider) overloads.
    /// </summary>
    private class DelegateFormattable: Formattable
    {
        private readonly Func<string, IFormatProvider, string> _function;

        public DelegateFormattable(Func<string, IFormatProvider, string> function) => _function = function;

        public override string ToString(string format, IFormatProvider formatProvider) =>
            _function(format, formatProvider);
    }

    /// <summary>
    /// Does not derive from Formattable, so both ToString overloads are written out to return the
    /// empty string.
    /// </summary>
    private class NullFormattable: IFormattable
    {
        public override string ToString() => string.Empty;

        public string ToString(string format, IFormatProvider formatProvider) => string.Empty;
    }

    /// <summary>
    /// Caller-supplied arguments win; a stored default is used only where the matching argument is
    /// null.
    /// </summary>
    private class WithDefaultFormatFormattable: Formattable
    {
        private readonly string _format;
        private readonly IFormatProvider _formatProvider;
        private readonly IFormattable _formattable;

        public WithDefaultFormatFormattable(IFormattable formattable, string format, IFormatProvider formatProvider)
        {
            _formattable = formattable;
            _format = format;
            _formatProvider = formatProvider;
        }

        public override string ToString() => _formattable.ToString(_format, _formatProvider);

        /// <summary>
        /// Format and provider fall back separately, so a caller may override one and keep the
        /// other default.
        /// </summary>
        public override string ToString(string format, IFormatProvider formatProvider) =>
            _formattable.ToString(format ?? _format, formatProvider ?? _formatProvider);
    }

    /// <summary>
    /// Caller-supplied format and provider are always ignored in favour of the stored pair.
    /// </summary>
    private class WithFormatFormattable: Formattable
    {
        private readonly string _format;
        private readonly IFormatProvider _formatProvider;
        private readonly IFormattable _formattable;

        public WithFormatFormattable(IFormattable formattable, string format, IFormatProvider formatProvider)
        {
            _formattable = formattable;
            _format = format;
            _formatProvider = formatProvider;
        }

        public override string ToString() => _formattable.ToString(_format, _formatProvider);

        /// <summary>
        /// Passing format here has no effect; use WithDefault when callers should be able to
        /// override.
        /// </summary>
        public override string ToString(string format, IFormatProvider formatProvider) =>
            _formattable.ToString(_format, _formatProvider);
    }
}
