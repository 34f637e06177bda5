/*
 * Declares shared data-form field definitions for a SAML identity provider's settings: display
 * name, login image, disabled flags and sign-in and sign-out urls. Each field is built with an
 * object initializer and then passed through AsSealed. Its Converter casts only the first of the
 * field's values to the typed result, so any further values are ignored. With no values, the cast
 * receives FirstOrDefault's default instead. The url fields also declare basic xs:anyURI
 * validation, and only the display name is marked required.
 */
#region Using Directives

using System;
using System.Linq;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

#endregion

namespace SolteLio.Messaging.Modules.Saml.Protocol;

public static class XSamlIdentityProviderFields
{
    #region Members

    /// <summary>
    /// This is the only field here with IsRequired set, and its Converter reads the first value as
    /// a string.
    /// </summary>
    public static readonly XDataField<string> DisplayName = new XDataField<string>()
    {
        Name        = "display_name",
        Type        = "text-single",
        Label       = "Display name",
        Description = "The display name of the identity provider",
        IsRequired  = true,
        Converter   = values => (string)values.FirstOrDefault()
    }.AsSealed();

    /// <summary>
    /// Declares basic validation with the xs:anyURI data type, the same as the three url fields
    /// below.
    /// </summary>
    public static readonly XDataField<Uri> ImageUrl = new XDataField<Uri>()
    {
        Name        = "image_url",
        Type        = "text-single",
        Label       = "Login image Url",
        Description = "Optional url for image to display as the login button.",
        Validate    = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:anyURI" },
        Converter   = values => (Uri)values.FirstOrDefault()
    }.AsSealed();

    /// <summary>
    /// Because the type is bool?, the result can be null as well as true or false.
    /// </summary>
    public static readonly XDataField<bool?> IsDisabled = new XDataField<bool?>()
    {
        Name        = "disabled",
        Type        = "boolean",
        Label       = "Disabled",
        Description = "Is this Identity Provider disabled",
        Converter   = values => (bool?)values.FirstOrDefault()
    }.AsSealed();

    /// <summary>
    /// This is separate from IsDisabled and covers only sign-out.
    /// </summary>
    public static readonly XDataField<bool?> IsSignOutDisabled = new XDataField<bool?>()
    {
        Name        = "sign_out_disabled",
        Type        = "boolean",
        Label       = "Sign out disabled",
        Description = "Is SLO disabled for this Identity Provider?",
        Converter   = values => (bool?)values.FirstOrDefault()
    }.AsSealed();

    public static readonly XDataField<Uri> SignInUrl = new XDataField<Uri>()
    {
        Name        = "sign_in_url",
        Type        = "text-single",
        Label       = "Sign in url",
        Description = "Sign in url to initiate the SSO process",
        Validate    = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:anyURI" },
        Converter   = values => (Uri)values.FirstOrDefault()
    }.AsSealed();

    public static readonly XDataField<Uri> SignOutUrl = new XDataField<Uri>()
    {
        Name        = "sign_out_url",
        Type        = "text-single",
        Label       = "Sign out url",
        Description = "Sign out url to terminate a user's SSO sessions",
        Validate    = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:anyURI" },
        Converter   = values => (Uri)values.FirstOrDefault()
    }.AsSealed();

    /// <summary>
    /// Its name, predefined_sign_out_url, differs from SignOutUrl's, so both fields can sit in the
    /// same form.
    /// </summary>
    public static readonly XDataField<Uri> PredefinedSignOutUrl = new XDataField<Uri>()
    {
        Name        = "predefined_sign_out_url",
        Type        = "text-single",
        Label       = "Predefined sign out url",
        Description = "Customer defined sign out url to terminate a user's SSO sessions",
        Validate    = new XDataValidate { Basic = new XDataValidateBasic(), DataType = "xs:anyURI" },
        Converter   = values => (Uri)values.FirstOrDefault()
    }.AsSealed();

    #endregion
}
