using SolteLio.Collections.Generic;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using System;
using System.Linq;

namespace SolteLio.SafeZone.OmniGuard.Protocol
{
  /// <summary>
  /// Holds fields for the information feature.
  /// </summary>
  public static class XOmniGuardInformationFeatureFields
  {
    /// <summary>
    /// The information url field.
    /// </summary>
    public static readonly XDataField<Uri> Url = new XDataField<Uri>
    {
      Name = "url",
      Type = "text-single",
      Label = "Information Url",
      Description = "The url to display under the information menu item in OmniGuard",
      Converter = values => (Uri)values.FirstOrDefault()
    }.AsSealed();
  }
}
