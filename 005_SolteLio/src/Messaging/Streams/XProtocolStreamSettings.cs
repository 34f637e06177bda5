using System;
using System.Collections.Generic;
using System.Net.Security;
using SolteLio.Messaging.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams;

/// <summary>
/// Used to configure an instance of a <see cref="XProtocolStream"/>.
/// </summary>
public class XProtocolStreamSettings : XSettings
{
    private IXDebugStreamProvider _provider;
    private bool _scarIsAllowed;
    private bool _tlsIsRequired;
    private LocalCertificateSelectionCallback _localCertificateSelectionCallback;
    /// <summary>
    /// The default int.MaxValue means no practical limit on buffered input unless one is set.
    /// </summary>
    private int _maxInputBufferSize = int.MaxValue;
    /// <summary>
    /// Starts at the shared default provider; the NotNull contract on the property stops it being
    /// cleared.
    /// </summary>
    private XPerformanceCounterProvider _pcp = XPerformanceCounterProvider.Default;
    /// <summary>
    /// Left null by default, unlike the other collection settings, so readers must allow for null.
    /// </summary>
    private IEnumerable<string> _preferredCompressionMethods;
    private RemoteCertificateValidationCallback _remoteCertificateValidationCallback;

    /// <summary>
    /// Gets or sets the provider of the debug streams that record the communications.
    /// </summary>
    public IXDebugStreamProvider DebugStreamProvider
    {
        get { return _provider; }
        set { _provider = value; }
    }

    /// <summary>
    /// Indicates whether SCAR is allowed.
    /// </summary>
    public bool IsScarAllowed
    {
        get { return _scarIsAllowed; }
        set { _scarIsAllowed = value; }
    }

    /// <summary>
    /// Indicates that TLS encryption is required before authentication may occur.
    /// </summary>
    public bool IsTlsRequired
    {
        get { return _tlsIsRequired; }
        set { _tlsIsRequired = value; }
    }

    /// <summary>
    /// Gets or sets a callback to call in order to select the client certificate (if one is required) for a secure connection.
    /// </summary>
    public LocalCertificateSelectionCallback LocalCertificateSelectionCallback
    {
        get { return _localCertificateSelectionCallback; }
        set { _localCertificateSelectionCallback = value; }
    }

    /// <summary>
    /// Maximum input buffer size.
    /// Defaults to <see cref="Int32.MaxValue"/>.
    /// </summary>
    public int MaxInputBufferSize
    {
        get { return _maxInputBufferSize; }
        set { _maxInputBufferSize = value; }
    }

    /// <summary>
    /// Performance counter provider used to create performance counters for reporting how much input/output is processed.
    /// </summary>
    [NotNull]
    public XPerformanceCounterProvider PerformanceCounterProvider
    {
        get
        {
            return _pcp;
        }
        set
        {
            _pcp = value;
        }
    }

    /// <summary>
    /// Gets or sets the preferred compression methods to be used when a connection is compressed.
    /// </summary>
    /// <remarks>
    /// Order indicates preferred compression methods - first preferred method is first in list, last preferred method is last in list.
    /// </remarks>
    public IEnumerable<string> PreferredCompressionMethods
    {
        get { return _preferredCompressionMethods; }
        set { _preferredCompressionMethods = value; }
    }

    /// <summary>
    /// Gets or sets a callback that is called to validate the remote certificate from the server.
    /// </summary>
    public RemoteCertificateValidationCallback RemoteCertificateValidationCallback
    {
        get { return _remoteCertificateValidationCallback; }
        set { _remoteCertificateValidationCallback = value; }
    }
}
