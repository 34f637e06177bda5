/*
 * Derives every endpoint setting for one message server from its host name alone. MessageServerId
 * sorts the host into a production, test, dev or local server id, and the Is...Environment flags
 * compare against that id. Scheme, ports, base URIs, SMS recipients and the SMS service id then
 * branch on those flags. Nothing is cached: each property recomputes from the immutable host name
 * on every read, so the order of reads does not matter.
 */
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts;
using SolteLio.SafeZone.Alerts.Domain;
using PostSharp.Patterns.Contracts;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Applies to members whose names end in Async and to parameters named cancellationToken or
    /// asyncOptions, as selected by the regex patterns.
    /// </summary>
    [CancelAsync(AttributeId = -8589024320277066816, AttributePriority = 0x08000000, AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class SafeZoneEndpointSettings
    {
        /// <summary>
        /// The host name is the only input. The NotNull contract rejects null, and the value is
        /// stored as given, without trimming or lowercasing.
        /// </summary>
        public SafeZoneEndpointSettings( [NotNull] string messageServerHostName )
        {
            MessageServerHostName = messageServerHostName;
        }
        
        public Uri CommandBaseUri
        {
            get
            {
                var uriBuilder = new UriBuilder();

                uriBuilder.Host = MessageServerHostName;
                uriBuilder.Scheme = MessageServerHttpScheme;
                
                // Only specify port if not the default.
                
                if (MessageServerHttpScheme == Uri.UriSchemeHttps && CommandHttpPort != 443 || 
                    MessageServerHttpScheme == Uri.UriSchemeHttp  && CommandHttpPort != 80)
                {
                    uriBuilder.Port = CommandHttpPort;
                }

                return uriBuilder.Uri;
            }
        }
        
        public int CommandHttpPort
        {
            get
            {
                if (IsLocalEnvironment)
                {
                    return 6080;
                }
                
                return 443;
            }
        }
    
        /// <summary>
        /// True whenever the server is neither production nor test, so a local server also counts
        /// as dev; code that treats local differently must check IsLocalEnvironment first.
        /// </summary>
        public bool IsDevEnvironment
        {
            get
            {
                return !IsProdEnvironment && !IsTestEnvironment;
            }
        }
    
        public bool IsLocalEnvironment
        {
            get
            {
                return MessageServerId == XId.Get( "soltelio.local" );
            }
        }
        
        public bool IsProdEnvironment
        {
            get
            {
                return MessageServerId == XId.Get( "safezone.soltelio.net" );
            }
        }
    
        public bool IsTestEnvironment
        {
            get
            {
                return MessageServerId == XId.Get( "test.soltelio.net" );
            }
        }
    
        /// <summary>
        /// Built the same way as CommandBaseUri but with MessageServerHttpPort, so a local port
        /// from XConstants.HttpClientPort is omitted only if it equals 80.
        /// </summary>
        public Uri MessageServerBaseUri
        {
            get
            {
                var uriBuilder = new UriBuilder();
                
                uriBuilder.Host = MessageServerHostName;
                uriBuilder.Scheme = MessageServerHttpScheme;

                // Only specify port if not the default.
                
                if (MessageServerHttpScheme == Uri.UriSchemeHttps && MessageServerHttpPort != 443 || 
                    MessageServerHttpScheme == Uri.UriSchemeHttp  && MessageServerHttpPort != 80)
                {
                    uriBuilder.Port = MessageServerHttpPort;
                }

                return uriBuilder.Uri;
            }
        }
    
        public string MessageServerHostName { get; }
        
        public int MessageServerHttpPort
        {
            get
            {
                if (IsLocalEnvironment)
                {
                    return XConstants.HttpClientPort;
                }

                return 443;
            }
        }
    
        public string MessageServerHttpScheme
        {
            get
            {
                if (IsLocalEnvironment)
                {
                    return Uri.UriSchemeHttp;
                }
                
                return Uri.UriSchemeHttps;
            }
        }
    
        public XServerId MessageServerId
        {
            get
            {
                // Known production, test and dev host names are matched case-insensitively, and
                // each group maps to one server id.
                switch (MessageServerHostName.ToLowerInvariant())
                {
                    case "safezone.soltelio.net":   case "sz-au.soltelio.net":     case "sz-ae-p.soltelio.net":  
                    case "sz-ase-p.soltelio.net":   case "sz-uk.soltelio.net":     case "sz-uks-p.soltelio.net":   
                    case "sz-ukw-p.soltelio.net":   case "sz-us.soltelio.net":     case "sz-eus-p.soltelio.net":    
                    case "sz-wus-p.soltelio.net":
                    {
                        return XId.GetServer( "safezone.soltelio.net" );
                    }
                    
                    case "sz-ae-t.soltelio.net":    
                    case "test.soltelio.net":
                    {
                        return XId.GetServer( "test.soltelio.net" );
                    }

                    case "sz-ae-d.soltelio.net":    
                    case "dev.soltelio.net":
                    {
                        return XId.GetServer( "dev.soltelio.net" );
                    }
                    
                    // An unlisted host with the shared domain suffix falls back to the production
                    // id, while anything else, such as localhost, is treated as local. The suffix
                    // check runs on the host name as given, not on the lowercased copy.
                    default:
                    {
                        if ( MessageServerHostName.EndsWithOrdinal( ".soltelio.net" ) )
                        {
                            return XId.GetServer( "safezone.soltelio.net" );
                        }

                        return XId.GetServer( "soltelio.local" );
                    }
                }
            }
        }
        
        public X509Certificate2 SmsCertificate
        {
            get
            {
                return Certificates.SafeZoneSms;
            }
        }
        
        /// <summary>
        /// Because this is an iterator, the environment checks run when the sequence is enumerated,
        /// not when the property is read. Local yields nothing, dev and test each yield one fixed
        /// number, and production yields the single current SmsFallbackNumber value.
        /// </summary>
        public IEnumerable<string> SmsRecipients
        {
            get
            {
                // Checked before dev because IsDevEnvironment is also true for local servers.
                if ( IsLocalEnvironment )
                {
                    yield break;
                }

                if ( IsDevEnvironment )
                {
                    yield return "+61491570157";
                    
                    yield break;
                }
                
                if ( IsTestEnvironment )
                {
                    yield return "+61491570156";

                    yield break;
                }

                yield return SmsFallbackNumber.Current;
            }
        }

        /// <summary>
        /// Local is tested first for the same reason as in SmsRecipients; otherwise a local server
        /// would resolve to the dev SMS service.
        /// </summary>
        public XServerId SmsServiceId
        {
            get
            {
                if ( IsLocalEnvironment )
                {
                    return XId.GetServer( "safezonesms.soltelio.local" );
                }
                
                if ( IsTestEnvironment )
                {
                    return XId.GetServer( "safezonesms-test.soltelio.net" );
                }
                
                if ( IsDevEnvironment )
                {
                    return XId.GetServer( "safezonesms-dev.soltelio.net" );
                }
                
                return XId.GetServer( "safezonesms.soltelio.net" );
            }
        }
    }
}
