/*
 * Defines four JWT-related data form fields and exposes them as typed properties over a data form.
 * JwtFields holds each field's definition: its form name, the text-single type, a description and
 * a converter that keeps only the first value. JwtFormFields reads and writes each property
 * through that definition on the form from the base class. Getters pass false to GetDataForm and
 * setters pass true. Empty is one shared instance over a sealed, empty form.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Jwt
{
   using SolteLio.Messaging.Modules.DataForms.Protocol;
   using Newtonsoft.Json;
   using System;
   using System.Collections.Generic;
   using System.Linq;

   public static class JwtFields
   {
      #region Public Fields

      /// <summary>
      /// The converter keeps only the first value and ignores any others. With no values,
      /// FirstOrDefault gives the default element, which is then cast explicitly to
      /// DateTimeOffset?.
      /// </summary>
      public static readonly XDataField<DateTimeOffset?> NotBefore = new XDataField<DateTimeOffset?>
      {
         Name = "not_before",
         Type = "text-single",
         Description = "Do not accept tokens which were created before this timestamp",
         Converter = values => (DateTimeOffset?) values.FirstOrDefault()
      }.AsSealed();

      public static readonly XDataField<XServerId> RevokedApplicationId = new XDataField<XServerId>
      {
         Name = "revoked_application_id",
         Type = "text-single",
         Description = "The application id this revocation applies to",
         Converter = values => (XServerId) values.FirstOrDefault()
      }.AsSealed();

      public static readonly XDataField<string> RevokedDeviceId = new XDataField<string>
      {
         Name = "revoked_device_id",
         Type = "text-single",
         Description = "The device id this revocation applies to",
         Converter = values => (string) values.FirstOrDefault()
      }.AsSealed();

      public static readonly XDataField<XAccountId> RevokedUserId = new XDataField<XAccountId>
      {
         Name = "revoked_user_id",
         Type = "text-single",
         Description = "The user id this revocation applies to",
         Converter = values => (XAccountId) values.FirstOrDefault()
      }.AsSealed();

      #endregion
   }

   public class JwtFormFields : XDataFormFields
   {
      #region Public Fields

      /// <summary>
      /// Assigned once, by the static constructor at the end of the class.
      /// </summary>
      public static readonly JwtFormFields Empty;

      #endregion

      #region Public Constructors

      public JwtFormFields()
      {
      }

      public JwtFormFields([NotNull] XFragment parent) : 
         base(parent)
      {
      }

      public JwtFormFields([NotNull] XDataForm dataForm) : 
         base(dataForm)
      {
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Newtonsoft serializes each property under "fields." followed by the form field name, so
      /// each JSON name must match its field definition's Name.
      /// </summary>
      [JsonProperty("fields.not_before")]
      public DateTimeOffset? NotBefore
      {
         get
         {
            // The form is passed inside a one-element array. The result is whatever
            // GetValueOrDefault produces through the NotBefore converter.
            return JwtFields.NotBefore.GetValueOrDefault(new [] { base.GetDataForm(false) });
         }
         set
         {
            // Writes pass true to GetDataForm, unlike the getter, which passes false.
            JwtFields.NotBefore.SetValue(base.GetDataForm(true), value);
         }
      }

      [JsonProperty("fields.revoked_application_id")]
      public XServerId RevokedApplicationId
      {
         get
         {
            return JwtFields.RevokedApplicationId.GetValueOrDefault(new [] { base.GetDataForm(false) });
         }
         set
         {
            JwtFields.RevokedApplicationId.SetValue(base.GetDataForm(true), value);
         }
      }

      [JsonProperty("fields.revoked_device_id")]
      public string RevokedDeviceId
      {
         get
         {
            return JwtFields.RevokedDeviceId.GetValueOrDefault(new [] { base.GetDataForm(false) });
         }
         set
         {
            JwtFields.RevokedDeviceId.SetValue(base.GetDataForm(true), value);
         }
      }

      [JsonProperty("fields.revoked_user_id")]
      public XAccountId RevokedUserId
      {
         get
         {
            return JwtFields.RevokedUserId.GetValueOrDefault(new [] { base.GetDataForm(false) });
         }
         set
         {
            JwtFields.RevokedUserId.SetValue(base.GetDataForm(true), value);
         }
      }

      #endregion

      #region Public Operators

      public static explicit operator JwtFormFields(XFragment parent)
      {
         // A null parent gives null rather than a wrapper around nothing.
         return parent == null ? null : new JwtFormFields(parent);
      }

      public static explicit operator JwtFormFields(XDataForm dataForm)
      {
         // The null check goes through the XFragment<XDataForm> type, and a null result gives null
         // instead of a wrapper.
         if (((XFragment<XDataForm>) dataForm) == null)
         {
            return null;
         }
         return new JwtFormFields(dataForm);
      }

      #endregion

      #region Public Methods

      static JwtFormFields()
      {
         // Empty wraps a new XDataForm that has been passed through AsSealed, and it is built when
         // the class is first used.
         JwtFormFields.Empty = new JwtFormFields(new XDataForm().AsSealed());
      }

      #endregion
   }
}
