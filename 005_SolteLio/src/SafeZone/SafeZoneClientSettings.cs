using System.Globalization;

using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone
{
    /// <summary>
    /// Contains SafeZone client settings.
    /// </summary>
    public class SafeZoneClientSettings : Settings
    {
        /// <summary>
        /// This default server name applies until ServerHostname is set.
        /// </summary>
        private string serverHostname = "server.example";
        /// <summary>
        /// A null value means no preferred culture is set.
        /// </summary>
        private CultureInfo preferredLanguageCulture;

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeZoneClientSettings"/> class.
        /// </summary>
        public SafeZoneClientSettings([NotEmpty] string userName, [NotEmpty] string password)
        {
            // The credentials are fixed at construction and cannot be changed afterwards, so a
            // different login needs a new settings instance.
            this.UserName = userName;
            this.Password = password;
        }

        /// <summary>
        /// Gets or sets the FQDN or IP address of the SafeZone server.
        /// </summary>
        [NotEmpty]
        public string ServerHostname { get => this.serverHostname; set => this.serverHostname = value; }

        /// <summary>
        /// Gets the SafeZone user password.
        /// </summary>
        public string Password { get; }

        /// <summary>
        /// Gets the SafeZone user name.
        /// </summary>
        public string UserName { get; }

        /// <summary>
        /// Gets or sets the preferred language and region represented by a culture. When set then overrules locale setting of operating system.
        /// </summary>
        public CultureInfo PreferredLanguageCulture { get => this.preferredLanguageCulture; set => this.preferredLanguageCulture = value; }
    }
}
