/*
 * Gives a typed view of a data-form element for SCRAM: explicit casts build it from an XElement or
 * an XDataForm through Cast, an implicit cast turns it back into an XDataForm, and Fields reads
 * that same element as ScramFormFields.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    public class ScramForm : XFragment<ScramForm>
    {
        public static readonly XName XName = XDataNames.Namespace.GetName("x");

        public static explicit operator ScramForm(XElement value)
        {
            return Cast(value);
        }

        public static explicit operator ScramForm(XDataForm value)
        {
            return Cast(value);
        }

        public static implicit operator XDataForm(ScramForm value)
        {
            return (XDataForm)value.Element;
        }

        [JsonProperty("fields")]
        public ScramFormFields Fields
        {
            get { return (ScramFormFields)(XDataForm)Element; }
        }
    }
}
