/*
 * Declares the Meridian configuration feature: its identifier, the accepted endpoint values, and
 * the data-form fields that describe a Meridian setup. Each field is built once when the type
 * initialises and then sealed.
 */
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Selnora.Meridian
{
    public static class MeridianFeature
    {
        public static readonly XStringId Name = "urn:soltelio:x:meridian";

        // Endpoints

        public const string DefaultEndpoint = "default";
        /// <summary>
        /// These constants are the values carried by the Endpoint field's options.
        /// </summary>
        public const string UsEndpoint = "us";
        public const string EuEndpoint = "eu";

        // Fields

        public static readonly XDataField<string> Key = new XDataField<string>
        {
            Name = "key",
            Type = "text-single",
            Label = "Key",
            Description = "The Meridian app key",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// Every field's converter takes the first submitted value, or the type's default (null)
        /// when nothing was submitted.
        /// </summary>
        public static readonly XDataField<string> MapId = new XDataField<string>
        {
            Name = "map_id",
            Type = "text-single",
            Label = "Map ID",
            Description = "The Meridian map ID",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();
        
        public static readonly XDataField<string> Token = new XDataField<string>
        {
            Name = "token",
            Type = "text-single",
            Label = "Token",
            Description = "The Meridian app token",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// A list-single field whose options pair the labels Default, US and EU with the endpoint
        /// constants above.
        /// </summary>
        public static readonly XDataField<string> Endpoint = new XDataField<string>
        {
            Name = "endpoint",
            Type = "list-single",
            Label = "Endpoint",
            Options = new[]
            {
                new XDataOption("Default", DefaultEndpoint),
                new XDataOption("US", UsEndpoint),
                new XDataOption("EU", EuEndpoint)
			},
            Description = "The Meridian app endpoint",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// The field is nullable, so an absent value converts to null rather than false, and unset
        /// stays distinct from off.
        /// </summary>
        public static readonly XDataField<bool?> UseAnalytics = new XDataField<bool?>
        {
            Name = "useAnalytics",
            Type = "boolean",
            Label = "UseAnalytics",
            Description = "The Meridian SDK internal Analytics",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();
    }
}
