/*
 * Exposes the SAML identity-provider settings held in a data form as typed properties with JSON
 * names. Each property passes through to a matching field descriptor in
 * XSamlIdentityProviderFields. Reads call GetValueOrDefault on the form returned by GetDataForm().
 * Writes call SetValue on the form returned by GetDataForm(true). The wrapper can sit over a data
 * form or over a parent fragment, and the explicit casts turn a null input into null rather than
 * into a wrapper.
 */
namespace SolteLio.Messaging.Modules.Saml.Protocol
{
    using DataForms.Protocol;
    using Net;
    using Newtonsoft.Json;
    using PostSharp.Patterns.Contracts;
    using System;
    using System.Collections.Generic;

    public class XSamlIdentityProviderFormFields : XDataFormFields
    {
        /// <summary>
        /// A shared instance over a new data form marked with AsSealed. The 'new' modifier hides
        /// the base class Empty, so reading Empty on this type returns this derived wrapper.
        /// </summary>
        public new static readonly XSamlIdentityProviderFormFields Empty
            = new XSamlIdentityProviderFormFields(new DataForms.Protocol.XDataForm().AsSealed());

        /// <summary>
        /// A cast from a parent fragment. A null parent gives null, so callers must check the
        /// result before reading any property.
        /// </summary>
        public static explicit operator XSamlIdentityProviderFormFields(XFragment parent)
        {
            return parent != null ? new XSamlIdentityProviderFormFields(parent) : null;
        }

        public static explicit operator XSamlIdentityProviderFormFields(DataForms.Protocol.XDataForm dataForm)
        {
            return dataForm != null ? new XSamlIdentityProviderFormFields(dataForm) : null;
        }

        public XSamlIdentityProviderFormFields() { }

        /// <summary>
        /// NotNull is a PostSharp contract on the argument; use the explicit casts when the input
        /// may be null.
        /// </summary>
        public XSamlIdentityProviderFormFields([NotNull] XDataForm dataForm) : base(dataForm) {}

        public XSamlIdentityProviderFormFields([NotNull] XFragment parent) : base(parent) {}

        [JsonProperty("display_name")]
        public string DisplayName
        {
            // Every getter calls GetDataForm() with no argument and every setter calls
            // GetDataForm(true), so reads and writes reach the form through different calls. Keep
            // that pairing when adding a field.
            get => XSamlIdentityProviderFields.DisplayName.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.DisplayName.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("image_url")]
        public Uri ImageUrl
        {
            get => XSamlIdentityProviderFields.ImageUrl.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.ImageUrl.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("disabled")]
        public bool? IsDisabled
        {
            // Declared bool? rather than bool, so the value can be null as well as true or false.
            get => XSamlIdentityProviderFields.IsDisabled.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.IsDisabled.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("sign_out_disabled")]
        public bool? IsSignOutDisabled
        {
            get => XSamlIdentityProviderFields.IsSignOutDisabled.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.IsSignOutDisabled.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("sign_in_url")]
        public Uri SignInUrl
        {
            get => XSamlIdentityProviderFields.SignInUrl.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.SignInUrl.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("sign_out_url")]
        public Uri SignOutUrl
        {
            get => XSamlIdentityProviderFields.SignOutUrl.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.SignOutUrl.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("predefined_sign_out_url")]
        public Uri PredefinedSignOutUrl
        {
            get => XSamlIdentityProviderFields.PredefinedSignOutUrl.GetValueOrDefault(GetDataForm());
            set => XSamlIdentityProviderFields.PredefinedSignOutUrl.SetValue(GetDataForm(true), value);
        }
    }
}
