namespace SolteLio.Telephony.LibPhoneNumber
{
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("territory", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("territory", Namespace="")]
public class Territory {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _references;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NumberFormat> _availableFormats;

    [System.Xml.Serialization.XmlArrayAttribute("references", Namespace="")]
    [System.Xml.Serialization.XmlArrayItemAttribute("sourceUrl", Namespace="", DataType="string")]
    public System.Collections.ObjectModel.Collection<string> References {
        get {
            return this._references;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ReferencesSpecified {
        get {
            return this.References.Count != 0;
        }
    }

    public Territory() {
        this._references = new System.Collections.ObjectModel.Collection<string>();
        this._availableFormats = new System.Collections.ObjectModel.Collection<NumberFormat>();
    }

    [System.Xml.Serialization.XmlArrayAttribute("availableFormats", Namespace="")]
    [System.Xml.Serialization.XmlArrayItemAttribute("numberFormat", Namespace="")]
    public System.Collections.ObjectModel.Collection<NumberFormat> AvailableFormats {
        get {
            return this._availableFormats;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AvailableFormatsSpecified {
        get {
            return this.AvailableFormats.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("generalDesc", Namespace="")]
    public GeneralDesc GeneralDesc {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("noInternationalDialling", Namespace="")]
    public NoInternationalDialling NoInternationalDialling {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("areaCodeOptional", Namespace="")]
    public AreaCodeOptional AreaCodeOptional {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("fixedLine", Namespace="")]
    public FixedLine FixedLine {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("mobile", Namespace="")]
    public Mobile Mobile {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("pager", Namespace="")]
    public Pager Pager {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("tollFree", Namespace="")]
    public TollFree TollFree {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("premiumRate", Namespace="")]
    public PremiumRate PremiumRate {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("sharedCost", Namespace="")]
    public SharedCost SharedCost {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("personalNumber", Namespace="")]
    public PersonalNumber PersonalNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("voip", Namespace="")]
    public Voip Voip {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("uan", Namespace="")]
    public Uan Uan {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("voicemail", Namespace="")]
    public Voicemail Voicemail {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Id {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("countryCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string CountryCode {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("mainCountryForCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public TerritoryMainCountryForCode MainCountryForCodeValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public bool MainCountryForCodeValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public TerritoryMainCountryForCode? MainCountryForCode {
        get {
            if ((this.MainCountryForCodeValueSpecified == true)) {
                return this.MainCountryForCodeValue;
            }
            else {
                return null;
            }
        }
        set {
            this.MainCountryForCodeValue = value.GetValueOrDefault();
            this.MainCountryForCodeValueSpecified = (value != null);
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("leadingDigits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string LeadingDigits {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("preferredInternationalPrefix", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string PreferredInternationalPrefix {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("internationalPrefix", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string InternationalPrefix {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefix", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string NationalPrefix {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixForParsing", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string NationalPrefixForParsing {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixTransformRule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string NationalPrefixTransformRule {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("preferredExtnPrefix", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string PreferredExtnPrefix {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixFormattingRule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string NationalPrefixFormattingRule {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixOptionalWhenFormatting", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public TerritoryNationalPrefixOptionalWhenFormatting NationalPrefixOptionalWhenFormattingValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public bool NationalPrefixOptionalWhenFormattingValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public TerritoryNationalPrefixOptionalWhenFormatting? NationalPrefixOptionalWhenFormatting {
        get {
            if ((this.NationalPrefixOptionalWhenFormattingValueSpecified == true)) {
                return this.NationalPrefixOptionalWhenFormattingValue;
            }
            else {
                return null;
            }
        }
        set {
            this.NationalPrefixOptionalWhenFormattingValue = value.GetValueOrDefault();
            this.NationalPrefixOptionalWhenFormattingValueSpecified = (value != null);
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("carrierCodeFormattingRule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string CarrierCodeFormattingRule {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("mobileNumberPortableRegion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public TerritoryMobileNumberPortableRegion MobileNumberPortableRegionValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public bool MobileNumberPortableRegionValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public TerritoryMobileNumberPortableRegion? MobileNumberPortableRegion {
        get {
            if ((this.MobileNumberPortableRegionValueSpecified == true)) {
                return this.MobileNumberPortableRegionValue;
            }
            else {
                return null;
            }
        }
        set {
            this.MobileNumberPortableRegionValue = value.GetValueOrDefault();
            this.MobileNumberPortableRegionValueSpecified = (value != null);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("references", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("references", Namespace="")]
public class References {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _sourceUrl;

    [System.Xml.Serialization.XmlElementAttribute("sourceUrl", Namespace="", DataType="string")]
    public System.Collections.ObjectModel.Collection<string> SourceUrl {
        get {
            return this._sourceUrl;
        }
    }

    public References() {
        this._sourceUrl = new System.Collections.ObjectModel.Collection<string>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("availableFormats", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("availableFormats", Namespace="")]
public class AvailableFormats {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NumberFormat> _numberFormat;

    [System.Xml.Serialization.XmlElementAttribute("numberFormat", Namespace="")]
    public System.Collections.ObjectModel.Collection<NumberFormat> NumberFormat {
        get {
            return this._numberFormat;
        }
    }

    public AvailableFormats() {
        this._numberFormat = new System.Collections.ObjectModel.Collection<NumberFormat>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("numberFormat", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("numberFormat", Namespace="")]
public class NumberFormat {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _leadingDigits;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _intlFormat;

    [System.Xml.Serialization.XmlElementAttribute("leadingDigits", Namespace="", DataType="string")]
    public System.Collections.ObjectModel.Collection<string> LeadingDigits {
        get {
            return this._leadingDigits;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LeadingDigitsSpecified {
        get {
            return this.LeadingDigits.Count != 0;
        }
    }

    public NumberFormat() {
        this._leadingDigits = new System.Collections.ObjectModel.Collection<string>();
        this._intlFormat = new System.Collections.ObjectModel.Collection<string>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("format", Namespace="", DataType="string")]
    public string Format {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("intlFormat", Namespace="", DataType="string")]
    public System.Collections.ObjectModel.Collection<string> IntlFormat {
        get {
            return this._intlFormat;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IntlFormatSpecified {
        get {
            return this.IntlFormat.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixFormattingRule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string NationalPrefixFormattingRule {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("nationalPrefixOptionalWhenFormatting", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public NumberFormatNationalPrefixOptionalWhenFormatting NationalPrefixOptionalWhenFormattingValue {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public bool NationalPrefixOptionalWhenFormattingValueSpecified {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public NumberFormatNationalPrefixOptionalWhenFormatting? NationalPrefixOptionalWhenFormatting {
        get {
            if ((this.NationalPrefixOptionalWhenFormattingValueSpecified == true)) {
                return this.NationalPrefixOptionalWhenFormattingValue;
            }
            else {
                return null;
            }
        }
        set {
            this.NationalPrefixOptionalWhenFormattingValue = value.GetValueOrDefault();
            this.NationalPrefixOptionalWhenFormattingValueSpecified = (value != null);
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("carrierCodeFormattingRule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string CarrierCodeFormattingRule {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Pattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("generalDesc", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("generalDesc", Namespace="")]
public class GeneralDesc {
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("noInternationalDialling", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("noInternationalDialling", Namespace="")]
public class NoInternationalDialling {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("possibleLengths", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("possibleLengths", Namespace="")]
public class PossibleLengths {
    
    [System.Xml.Serialization.XmlAttributeAttribute("national", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string National {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("localOnly", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string LocalOnly {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("areaCodeOptional", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("areaCodeOptional", Namespace="")]
public class AreaCodeOptional {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("fixedLine", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("fixedLine", Namespace="")]
public class FixedLine {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("mobile", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("mobile", Namespace="")]
public class Mobile {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("pager", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("pager", Namespace="")]
public class Pager {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("tollFree", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("tollFree", Namespace="")]
public class TollFree {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("premiumRate", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("premiumRate", Namespace="")]
public class PremiumRate {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("sharedCost", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("sharedCost", Namespace="")]
public class SharedCost {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("personalNumber", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("personalNumber", Namespace="")]
public class PersonalNumber {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("voip", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("voip", Namespace="")]
public class Voip {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("uan", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("uan", Namespace="")]
public class Uan {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("voicemail", AnonymousType=true, Namespace="")]
[System.Xml.Serialization.XmlRootAttribute("voicemail", Namespace="")]
public class Voicemail {
    
    [System.Xml.Serialization.XmlElementAttribute("possibleLengths", Namespace="")]
    public PossibleLengths PossibleLengths {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("exampleNumber", Namespace="", DataType="string")]
    public string ExampleNumber {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nationalNumberPattern", Namespace="", DataType="string")]
    public string NationalNumberPattern {
        get;
        set;
    }
}
}
