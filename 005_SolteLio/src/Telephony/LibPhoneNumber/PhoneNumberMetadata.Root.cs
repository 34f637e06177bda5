namespace SolteLio.Telephony.LibPhoneNumber
{
using System.Xml.Serialization;

/// <summary>
/// Root of libphonenumber's PhoneNumberMetadata.xml: the territories, each with its country code
/// and number patterns.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("phoneNumberMetadata", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("phoneNumberMetadata", Namespace="")]
public class PhoneNumberMetadata {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<Territory> _territories;
    
    public PhoneNumberMetadata() {
        this._territories = new System.Collections.ObjectModel.Collection<Territory>();
    }
    
    [System.Xml.Serialization.XmlArrayAttribute("territories", Namespace="")]
    [System.Xml.Serialization.XmlArrayItemAttribute("territory", Namespace="")]
    public System.Collections.ObjectModel.Collection<Territory> Territories {
        get {
            return this._territories;
        }
    }
}
}
