/*
 * Sends trace events to Seq through a Serilog logger. The settings type holds the server URL, API
 * key, buffer options and extra properties, and its setters throw once it is sealed. The listener
 * seals its settings, builds one logger whose Seq sink is configured from them, and in TraceCore
 * turns each TraceEvent into a LogEvent: the event type picks the level, the message becomes a
 * template, and properties are gathered according to OutputOptions. Interpolated messages become
 * templates whose properties x0, x1 and so on hold each argument already formatted as text.
 */
namespace SolteLio.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Text;
    using SolteLio.Validation;
    using Serilog;
    using Serilog.Core;
    using Serilog.Events;
    using Serilog.Parsing;

    /// <summary>
    /// Defines the settings for the <see cref="SeqTracerListener"/> class.
    /// </summary>
    public class SeqTracerListenerSettings
        : Sealable
    {
        private string? _apiKey;

        private string? _bufferBaseFilename;

        /// <summary>
        /// 100 × 1024 × 1024 = 104,857,600 bytes, passed to the sink when the listener is built.
        /// </summary>
        private long? _bufferSizeLimitBytes = 100 * 1024 * 1024; // 100MB

        /// <summary>
        /// Starts empty, and the setter rejects null, so GetProperties can always enumerate it.
        /// </summary>
        private IEnumerable<LogEventProperty> _properties = Enumerable.Empty<LogEventProperty>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SeqTracerListenerSettings"/> class.
        /// </summary>
        /// <param name="serverUrl">
        /// The base URL of the Seq server to log to.
        /// </param>
        public SeqTracerListenerSettings([NotNull] Uri serverUrl)
        {
            Requires.NotNull(serverUrl, nameof(serverUrl));

            ServerUrl = serverUrl;
        }

        /// <summary>
        /// Gets the base URL of the Seq server to log to.
        /// </summary>
        public Uri ServerUrl { get; }

        /// <summary>
        /// Gets or sets the API key that will be used when sending events to Seq.
        /// </summary>
        public string? ApiKey
        {
            get => _apiKey;
            set
            {
                // Fails once the settings are sealed, which keeps values fixed after the listener
                // has read them.
                ThrowIfSealed();
                _apiKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the base filename for the rolling log file buffer.
        /// </summary>
        public string? BufferBaseFilename
        {
            get => _bufferBaseFilename;
            set
            {
                ThrowIfSealed();
                _bufferBaseFilename = value;
            }
        }

        /// <summary>
        /// Gets or sets the size limit for the log file buffer.
        /// </summary>
        /// <remarks>
        /// The default buffer size limit is 100MB.
        /// </remarks>
        public long? BufferSizeLimitBytes
        {
            get => _bufferSizeLimitBytes;
            set
            {
                ThrowIfSealed();
                _bufferSizeLimitBytes = value;
            }
        }

        /// <summary>
        /// Gets or sets the properties to include with every message.
        /// </summary>
        [NotNull]
        public IEnumerable<LogEventProperty> Properties
        {
            get => _properties;
            set
            {
                // The null check runs before the sealed check, so a null value always reports an
                // argument error.
                Requires.NotNull(value, nameof(Properties));

                ThrowIfSealed();
                _properties = value;
            }
        }
    }

    /// <summary>
    /// An <see cref="ITracerListener"/> that logs to <see href="https://getseq.net/">Seq</see>.
    /// </summary>
    public class SeqTracerListener
        : TracerListener
    {
        /// <summary>
        /// Owned by this listener and disposed in OnDisposing.
        /// </summary>
        private readonly Logger _logger;

        private readonly SeqTracerListenerSettings _settings;

        /// <summary>
        /// Any event type not listed maps to Debug.
        /// </summary>
        private static LogEventLevel GetEventLevel(TraceEventType eventType) =>
            eventType switch
            {
            TraceEventType.Critical => LogEventLevel.Fatal,
            TraceEventType.Error => LogEventLevel.Error,
            TraceEventType.Information => LogEventLevel.Information,
            TraceEventType.Warning => LogEventLevel.Warning,
            TraceEventType.Verbose => LogEventLevel.Verbose,
            _ => LogEventLevel.Debug,
        };

        /// <summary>
        /// For example, a Format of "Took {0:N2} ms" with 3.14159 becomes the text "Took {x0} ms"
        /// plus a property token x0 whose text is the argument formatted with N2 and the event's
        /// FormatProvider. Other tokens are copied unchanged.
        /// </summary>
        private static MessageTemplate GetMessageTemplate(TraceEvent traceEvent)
        {
            if (traceEvent.Message is FormattableString formattableString)
            {
                var builder = new StringBuilder();
                var parser = new MessageTemplateParser();

                // Sized by argument count as a first guess; text tokens are added to it as well.
                var tokens = new List<MessageTemplateToken>(formattableString.ArgumentCount);

                var messageTemplate = parser.Parse(formattableString.Format);
                foreach (var token in messageTemplate.Tokens)
                {
                    if (token is PropertyToken propertyToken && propertyToken.TryGetPositionalValue(out var position))
                    {
                        var argument = formattableString.GetArgument(position);
                        var tokenString = propertyToken.ToString();
                        // For the token text "{0:N2}" the colon is at index 2, so the slice from 3
                        // up to the closing brace gives "N2"; without a colon the format is null.
                        var formatStringIndex = tokenString.IndexOfOrdinal(':');
                        var formatString = formatStringIndex == -1 ? null : tokenString[(formatStringIndex + 1)..^1];

                        // Replaced by a named property with an x prefix, since a digit-only name
                        // would make the token positional.
                        builder.Append(Culture.Invariant($"{{x{position}}}"));
                        if (argument is IFormattable formattable)
                        {
                            tokens.Add(new PropertyToken(Culture.Invariant($"x{position}"), formattable.ToString(formatString, traceEvent.FormatProvider)));
                        }
                        else
                        {
                            // Values that are not IFormattable use ToString, and null becomes
                            // "(null)".
                            tokens.Add(new PropertyToken(Culture.Invariant($"x{position}"), argument?.ToString() ?? "(null)"));
                        }
                    }
                    else
                    {
                        builder.Append(token);
                        tokens.Add(token);
                    }
                }

                return new MessageTemplate(builder.ToString(), tokens);
            }

            // Messages that are not interpolated keep their fully formatted text and carry no
            // tokens, so they add no x properties.
            return new MessageTemplate(traceEvent.GetFormattedMessage(), Enumerable.Empty<MessageTemplateToken>());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SeqTracerListener"/> class.
        /// </summary>
        /// <param name="settings">
        /// Defines the settings for the listener.
        /// </param>
        public SeqTracerListener([NotNull] SeqTracerListenerSettings settings)
        {
            Requires.NotNull(settings, nameof(settings));

            _settings = settings.AsSealed();

            // Both the minimum level and the sink are set to Verbose, so every level GetEventLevel
            // can return is passed on.
            _logger = new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.Seq(
                    settings.ServerUrl.ToString(),
                    LogEventLevel.Verbose,
                    apiKey: settings.ApiKey,
                    bufferBaseFilename: settings.BufferBaseFilename,
                    bufferSizeLimitBytes: settings.BufferSizeLimitBytes)
                .CreateLogger();

            // Timestamp is not among these defaults, so GetProperties skips the Timestamp property
            // unless the options are changed.
            OutputOptions =
                TracerOutputOptions.CausalChain |
                TracerOutputOptions.ContextChain |
                TracerOutputOptions.DateTime |
                TracerOutputOptions.Location |
                TracerOutputOptions.Exception |
                TracerOutputOptions.InstanceType;
        }

        /// <summary>
        /// Called before this instance is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            // Disposing the Serilog logger also disposes its Seq sink.
            using (_logger)
            {
            }
            base.OnDisposing();
        }

        /// <summary>
        /// Produces the configured properties first, then the template's properties, then the
        /// instance type, location, context, timestamp and causal chain, each gated by its
        /// OutputOptions flag and built lazily as the LogEvent consumes it.
        /// </summary>
        private IEnumerable<LogEventProperty> GetProperties(MessageTemplate template, TraceEvent traceEvent)
        {
            foreach (var property in _settings.Properties)
            {
                yield return property;
            }

            foreach (var token in template.Tokens.OfType<PropertyToken>())
            {
                // The value is the token's text, which for x tokens is the preformatted argument.
                yield return new LogEventProperty(token.PropertyName, new ScalarValue(token.ToString()));
            }

            if (OutputOptions.HasFlag(TracerOutputOptions.InstanceType) && traceEvent.InstanceType != null)
            {
                yield return new LogEventProperty("Type", new ScalarValue(traceEvent.InstanceType.Name));
                yield return new LogEventProperty("Namespace", new ScalarValue(traceEvent.InstanceType.Namespace));
                yield return new LogEventProperty(
                    "Assembly",
                    new ScalarValue(traceEvent.InstanceType.Assembly.GetName().Name));
            }

            if (OutputOptions.HasFlag(TracerOutputOptions.Location) && traceEvent.Location != null)
            {
                // Only the file name is sent, not the full path.
                yield return new LogEventProperty("File", new ScalarValue(Path.GetFileName(traceEvent.Location.FilePath)));
                yield return new LogEventProperty("Member", new ScalarValue(traceEvent.Location.MemberName));
                yield return new LogEventProperty("Line", new ScalarValue(traceEvent.Location.LineNumber));
            }

            if (OutputOptions.HasFlag(TracerOutputOptions.ContextChain))
            {
                foreach (var context in traceEvent.ContextChain)
                {
                    // Only context entries that are string-keyed pairs become properties; all
                    // other entries are ignored.
                    if (context is KeyValuePair<string, object> pair)
                    {
                        yield return new LogEventProperty(pair.Key, new ScalarValue(pair.Value));
                    }
                }
            }

            if (OutputOptions.HasFlag(TracerOutputOptions.Timestamp))
            {
                yield return new LogEventProperty("Timestamp", new ScalarValue(traceEvent.Timestamp));
            }

            if (OutputOptions.HasFlag(TracerOutputOptions.CausalChain) &&
                !traceEvent.CausalChain.IsEmpty)
            {
                // Each causal chain entry becomes one scalar in a sequence; an empty chain adds
                // nothing.
                yield return new LogEventProperty(
                    "CausalChain",
                    new SequenceValue(traceEvent.CausalChain.Select(x => new ScalarValue(x))));
            }
        }

        [SourceAspect]
        [SuppressTracing]
        [SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Blocker Code Smell", "S1185:Overriding members should do more than simply call the same member in the base class", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Microsoft.Quality", "CA1062:Validate arguments of public methods", Justification = "Marked for aspect processing.")]
        protected override void TraceCore(
            [NotEmpty] string source,
            [NotNull] TraceEvent traceEvent)
        {
            Requires.NotEmpty(source, nameof(source));
            Requires.NotNull(traceEvent, nameof(traceEvent));

            var eventLevel = GetEventLevel(traceEvent.EventType);
            var template = GetMessageTemplate(traceEvent);
            var properties = GetProperties(template, traceEvent);
            // The exception is attached only when the Exception flag is set.
            var exception = OutputOptions.HasFlag(TracerOutputOptions.Exception) ? traceEvent.Exception : null;

            // The event's own DateTime is the log timestamp, whatever the Timestamp flag says.
            var logEvent = new LogEvent(
                traceEvent.DateTime,
                eventLevel,
                exception,
                template,
                properties);

            _logger.Write(logEvent);
        }
    }
}
