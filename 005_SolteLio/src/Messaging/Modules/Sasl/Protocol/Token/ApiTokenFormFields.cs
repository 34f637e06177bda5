/*
 * Typed view over a data form that exposes an API token's name and token. It reads and writes them
 * through the same field definitions that ApiToken uses on stored secrets, so both stay in step.
 * Explicit casts wrap a fragment or a form.
 */
using Newtonsoft.Json;
using static Validate;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Token
{
    public class ApiTokenFormFields : XDataFormFields
    {
        /// <summary>
        /// Typed as this class, around a sealed empty form.
        /// </summary>
        public new static readonly ApiTokenFormFields Empty =
            new ApiTokenFormFields(new XDataForm().AsSealed());

        /// <summary>
        /// Unlike the constructors below, which throw on null, both casts turn a null source into a
        /// null result.
        /// </summary>
        public static explicit operator ApiTokenFormFields(XFragment parent)
        {
            return parent != null ? new ApiTokenFormFields(parent) : null;
        }

        public static explicit operator ApiTokenFormFields(XDataForm dataForm)
        {
            return dataForm == null ? null : new ApiTokenFormFields(dataForm);
        }

        public ApiTokenFormFields()
        {
        }

        public ApiTokenFormFields([NotNull] XDataForm dataForm) : base(dataForm)
        {
            Argument.IsNotNull(nameof(dataForm), dataForm);
        }

        public ApiTokenFormFields([NotNull] XFragment parent) : base(parent)
        {
            Argument.IsNotNull(nameof(parent), parent);
        }

        /// <summary>
        /// Serialized under a "fields." prefixed key, so the JSON form keeps the field values apart
        /// from any other properties.
        /// </summary>
        [JsonProperty("fields.name")]
        public string Name
        {
            // Getters pass false to GetDataForm and setters pass true; keep that split when adding
            // fields.
            get => ApiTokenFields.Name.GetValueOrDefault(GetDataForm(false));
            set => ApiTokenFields.Name.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("fields.token")]
        public XStringId Token
        {
            get => ApiTokenFields.Token.GetValueOrDefault(GetDataForm(false));
            set => ApiTokenFields.Token.SetValue(GetDataForm(true), value);
        }
    }
}
