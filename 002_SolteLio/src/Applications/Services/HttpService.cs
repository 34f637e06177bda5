/*
 * Holds the HTTP credentials for the configured server and exposes them through a regex-keyed
 * credentials provider. The constructor stores the settings and adds a certificate validation
 * callback to the static ServicePointManager, so it applies to the whole process. Each
 * SetCredentials overload clears earlier entries and then registers one credential under a URL
 * pattern built from Scheme, HostPattern and PortPattern, so only one basic or bearer credential
 * is active at a time.
 */
#region

using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using SolteLio.Messaging;
using SolteLio.Net.Http;
using SolteLio.SafeZone;
using SolteLio.UI;
using static System.FormattableString;

#endregion

namespace SolteLio.Applications.Services;

/// <summary>
///     Provides SafeZone Http services.
/// </summary>
public class HttpService : Service, IHttpService
{
    private readonly RegexHttpCredentialsProvider _credentialsProvider;

    private readonly HttpServiceSettings _settings;

    [Preserve]
    public HttpService([NotNull] HttpServiceSettings settings)
    {
        _credentialsProvider = new RegexHttpCredentialsProvider();

        _settings = settings.AsSealed();

        System.Net.ServicePointManager.ServerCertificateValidationCallback +=
            (sender, certificate, chain, errors) => Certificates.ValidateSafeZoneCertificate(
                certificate, chain, errors);
    }

    protected override void OnDisposing()
    {
        // The empty using block disposes the credentials provider before the base disposal runs.
        using (_credentialsProvider)
        {
        }

        base.OnDisposing();
    }

    /// <summary>
    /// Any host ending in ".soltelio.example" gives a pattern matching all its sibling subdomains.
    /// Any other host is escaped and matched literally.
    /// </summary>
    private string HostPattern => _settings.HostName.EndsWith(
        ".soltelio.example",
        StringComparison.Ordinal)
            ? @"[A-Za-z0-9-]+(?:\.[A-Za-z0-9-]+)*\.soltelio\.example"
            : Regex.Escape(_settings.HostName);

    private string PortPattern =>
        _settings.Scheme == Uri.UriSchemeHttps && _settings.Port == 443 ||
        _settings.Scheme == Uri.UriSchemeHttp && _settings.Port == 80
            ? Invariant($"(:{_settings.Port}|)")
            : Invariant($":{_settings.Port}");

    /// <inheritdoc />
    public void ClearCredentials()
    {
        _credentialsProvider.Clear();
    }

    /// <inheritdoc />
    public void SetCredentials([NotNull] XAccountId userId, [NotNull] string password)
    {
        _credentialsProvider.Clear();
        _credentialsProvider.Add(
            Invariant($@"^{_settings.Scheme}://{HostPattern}{PortPattern}/.*"),
            new BasicHttpCredentials(userId, password));
    }

    /// <inheritdoc />
    public void SetCredentials([NotEmpty] string token)
    {
        // Same pattern and replace-all rule as the basic overload, with a bearer token as the
        // credential.
        _credentialsProvider.Clear();
        _credentialsProvider.Add(
            Invariant($@"^{_settings.Scheme}://{HostPattern}{PortPattern}/.*"),
            new BearerHttpCredentials(token));
    }

    /// <inheritdoc />
    public IHttpCredentialsProvider CredentialsProvider => _credentialsProvider;
}
