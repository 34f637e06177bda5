/*
 * Builder extensions that create XSafeZoneSmsAuth payloads and wrap them in XQuery stanzas.
 * Generate carries the force flag and Get carries an empty payload; the Request variants wrap
 * these through XQuery.Build with optional to and from addresses.
 */
using System;

using Newtonsoft.Json;

using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Sms.Protocol;

namespace SolteLio.SafeZone.Sms.Service
{
    public static class XBuilderExtensions
    {
        public static XSafeZoneSmsAuth Generate(this XBuilder<XSafeZoneSmsAuth> builder, Boolean? force)
        {
            return new XSafeZoneSmsAuth {
                Force = force
            };
        }

        /// <summary>
        /// The generate payload is wrapped as a set query, whereas GetRequest below wraps its
        /// payload as a get query.
        /// </summary>
        public static XQuery GenerateRequest(this XBuilder<XSafeZoneSmsAuth> builder, Boolean? force, XId to = null, XId from = null)
        {
            return XQuery.Build.SetRequest(XSafeZoneSmsAuth.Build.Generate(force), to, from);
        }

        /// <summary>
        /// Sets no properties, so Force keeps its default value.
        /// </summary>
        public static XSafeZoneSmsAuth Get(this XBuilder<XSafeZoneSmsAuth> builder)
        {
            return new XSafeZoneSmsAuth {
            };
        }

        public static XQuery GetRequest(this XBuilder<XSafeZoneSmsAuth> builder, XId to = null, XId from = null)
        {
            return XQuery.Build.GetRequest(XSafeZoneSmsAuth.Build.Get(), to, from);
        }
    }
}
