/*
 * Turns "host:port" text into a DnsEndPoint. TryParse does all the checking and returns false with
 * a null endpoint on bad input, and Parse calls it and throws FormatException when it fails.
 */
using PostSharp.Patterns.Contracts;
using System;
using System.Net;

namespace SolteLio.Net
{
    public static class DnsEndpointParser
    {
        public const char HostPortDelimiter = ':';

        public static DnsEndPoint Parse([NotNull] string value)
        {
            DnsEndPoint endpoint;

            if (TryParse(value, out endpoint))
            {
                return endpoint;
            }

            throw new FormatException("Invalid DNS endpoint format: " + value);
        }

        public static bool TryParse([NotNull] string value, out DnsEndPoint endpoint)
        {
            // The text is split on every colon, and exactly two parts are required. "host:80" goes
            // on to the checks, while text with no port or with extra colons fails here.
            string[] parts = value.Split(HostPortDelimiter);

            if (parts.Length == 2)
            {
                string hostname = parts[0];
                string portString = parts[1];

                DomainName dn;
                UInt16 port;

                // The port must fit UInt16, so "8080" is accepted and "70000" is not; the
                // endpoint's host is the parsed name's Ascii form rather than the raw text.
                if (DomainName.TryParse(hostname, out dn) && UInt16.TryParse(portString, out port))
                {
                    endpoint = new DnsEndPoint(dn.Ascii, port);

                    return true;
                }
            }

            endpoint = null;
            return false;
        }
    }
}
