using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram;

/// <summary>
/// The fields registered with this form type.
/// </summary>
public class ScramFormFields: XDataFormFields {
  /// <summary>
  /// An empty instance backed by a sealed data form.
  /// </summary>
  public static readonly ScramFormFields Empty = new ScramFormFields(new XDataForm().AsSealed());

  /// <summary>
  /// Extracts the SCRAM form fields from <paramref name="parent"/>.
  /// </summary>
  /// <param name="parent">The XML fragment to extract fields from.</param>
  /// <returns>A form fields instance or <c>null</c> if <paramref name="parent"/> is <c>null</c>.</returns>
  public static explicit operator ScramFormFields(XFragment? parent) => null == parent ? null : new ScramFormFields(parent);

  /// <summary>
  /// Extracts the SCRAM form fields from <paramref name="dataForm"/>.
  /// </summary>
  /// <param name="dataForm">The data form to extract fields from.</param>
  /// <returns>A form fields instance or <c>null</c> if <paramref name="dataForm"/> is <c>null</c>.</returns>
  public static explicit operator ScramFormFields(XDataForm? dataForm) => dataForm == null ? null : new ScramFormFields(dataForm);

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramFormFields"/> class.
  /// </summary>
  public ScramFormFields() {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramFormFields"/> class.
  /// </summary>
  /// <param name="dataForm">The parent data form instance.</param>
  public ScramFormFields([NotNull] XDataForm dataForm)
    : base(dataForm) {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ScramFormFields"/> class.
  /// </summary>
  /// <param name="parent">The parent fragment instance.</param>
  public ScramFormFields([NotNull] XFragment parent)
    : base(parent) {
  }

  /// <summary>
  /// The number of iterations used when hashing the password.
  /// </summary>
  [JsonProperty("fields.scram_iterations")]
  public int? IterationCount {
    // Reading passes false so a lookup never creates a data form; a form with no iteration field
    // yields null rather than zero.
    get {
      return ScramFields.IterationCount.GetValueOrDefault(GetDataForm(false));
    }

    // Writing passes true, creating the backing data form on first assignment; a null value is
    // handed to the field setter as is.
    set {
      ScramFields.IterationCount.SetValue(GetDataForm(true), value);
    }
  }

  /// <summary>
  /// The salt value use to osbfuscate the password hash.
  /// </summary>
  [JsonProperty("fields.scram_salt")]
  public string? Salt {
    // The salt is read as the stored text, without decoding it.
    get {
      return ScramFields.Salt.GetValueOrDefault(GetDataForm(false));
    }

    set {
      ScramFields.Salt.SetValue(GetDataForm(true), value);
    }
  }

  /// <summary>
  /// The Base64 encoded server key value.
  /// </summary>
  [JsonProperty("fields.scram_server_key")]
  public string? ServerKey {
    // The key stays a Base64 string here; nothing in this class decodes or checks its length.
    get {
      return ScramFields.ServerKey.GetValueOrDefault(GetDataForm(false));
    }

    set {
      ScramFields.ServerKey.SetValue(GetDataForm(true), value);
    }
  }

  /// <summary>
  /// The Base64 encoded stored key value.
  /// </summary>
  [JsonProperty("fields.scram_stored_key")]
  public string? StoredKey {
    // Check in ScramPassword compares this text against a freshly computed stored key, so its
    // encoding must match what the suite produces.
    get {
      return ScramFields.StoredKey.GetValueOrDefault(GetDataForm(false));
    }

    set {
      ScramFields.StoredKey.SetValue(GetDataForm(true), value);
    }
  }

  /// <summary>
  /// Indicates that the SCRAM credentials are one-time use.
  /// </summary>
  [JsonProperty("scram_temp")]
  public bool? IsTemporary {
    // Null means the flag is absent, which callers must tell apart from an explicit false.
    get {
      return ScramFields.IsTemporary.GetValueOrDefault(GetDataForm(false));
    }

    set {
      ScramFields.IsTemporary.SetValue(GetDataForm(true), value);
    }
  }
}
