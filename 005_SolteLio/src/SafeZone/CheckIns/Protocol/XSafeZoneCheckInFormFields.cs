/*
 * Gives a typed view of a check-in's data form on top of the user form fields base. The explicit
 * conversions from a fragment or a data form return null for null input, while the constructors
 * mark their argument as not-null. UserNote joins the stored lines with "\n" when read and splits
 * on "\r\n" or "\n" when written. For example, "a\r\nb" is stored as ["a","b"] and reads back as
 * "a\nb".
 */
using System.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
  public class XSafeZoneCheckInFormFields : XSafeZoneUserFormFields
  {
    /// <summary>
    /// A ready-made instance built on a fresh data form that is passed through AsSealed.
    /// </summary>
    public static readonly XSafeZoneCheckInFormFields Empty = new XSafeZoneCheckInFormFields(new XDataForm().AsSealed<XDataForm>());

    public static explicit operator XSafeZoneCheckInFormFields(XFragment parent)
    {
      if (parent != null)
        return new XSafeZoneCheckInFormFields(parent);
      return null;
    }

    public static explicit operator XSafeZoneCheckInFormFields(XDataForm dataForm)
    {
      if (!(dataForm == null))
        return new XSafeZoneCheckInFormFields(dataForm);
      return null;
    }

    public XSafeZoneCheckInFormFields()
    {
    }

    public XSafeZoneCheckInFormFields([NotNull] XDataForm dataForm)
      : base(dataForm)
    {
    }

    public XSafeZoneCheckInFormFields([NotNull] XFragment parent)
      : base(parent)
    {
    }

    [JsonProperty("user_note")]
    public string UserNote
    {
      get
      {
        IEnumerable<string> userNote = XSafeZoneCheckInFields.UserNote.GetValueOrDefault(this.GetDataForm(false));
        // If the stored value is null, the note is null rather than an empty string.
        if (userNote == null)
          return null;
        return ToExtension.To<IEnumerable<string>, string>(userNote, (x => string.Join("\n", x)));
      }
      set
      {
        // A null note is passed on as null rather than as an empty array. "\r\n" is listed before
        // "\n" so that Windows line endings leave no stray "\r". StringSplitOptions.None keeps
        // blank lines as empty entries.
        XSafeZoneCheckInFields.UserNote.SetValue(this.GetDataForm(true), value != null ? ToExtension.To<string, string[]>(value, (x => x.Split(new string[2]{ "\r\n", "\n" }, System.StringSplitOptions.None))) : null, true, true);
      }
    }
  }
}
