using System;
using System.Xml.Serialization;
using PostSharp.Patterns.Model;
using PostSharp.Extensibility;

namespace SolteLio.Globalization.UnicodeOrg.Supplemental
{
	#pragma warning disable 1591
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("version", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("version", Namespace="")]
	public class Version {
		
		[System.Xml.Serialization.XmlAttributeAttribute("number", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string Number {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("cldrVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[System.ComponentModel.DefaultValueAttribute("32")]
		public string CldrVersion {
			get {
				return this._cldrVersion;
			}
			set {
				this._cldrVersion = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("unicodeVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[System.ComponentModel.DefaultValueAttribute("10.0.0")]
		public string UnicodeVersion {
			get {
				return this._unicodeVersion;
			}
			set {
				this._unicodeVersion = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private string _cldrVersion = "32";
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private string _unicodeVersion = "10.0.0";
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("generation", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("generation", Namespace="")]
	public class Generation {
		
		[System.Xml.Serialization.XmlAttributeAttribute("date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string Date {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("cldrVersion", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("cldrVersion", Namespace="")]
	public class CldrVersion {
		
		[System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string Version {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("currencyData", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("currencyData", Namespace="")]
	public class CurrencyData {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Fractions> _fractions;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Region> _region;
		
		[System.Xml.Serialization.XmlElementAttribute("fractions", Namespace="")]
		public System.Collections.ObjectModel.Collection<Fractions> Fractions {
			get {
				return this._fractions;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FractionsSpecified {
			get {
				return (this.Fractions.Count != 0);
			}
		}
		
		public CurrencyData() {
			this._fractions = new System.Collections.ObjectModel.Collection<Fractions>();
			this._region = new System.Collections.ObjectModel.Collection<Region>();
		}
		
		[System.Xml.Serialization.XmlElementAttribute("region", Namespace="")]
		public System.Collections.ObjectModel.Collection<Region> Region {
			get {
				return this._region;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public CurrencyDataDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CurrencyDataDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("fractions", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("fractions", Namespace="")]
	public class Fractions {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Info> _info;
		
		[System.Xml.Serialization.XmlElementAttribute("info", Namespace="")]
		public System.Collections.ObjectModel.Collection<Info> Info {
			get {
				return this._info;
			}
		}
		
		public Fractions() {
			this._info = new System.Collections.ObjectModel.Collection<Info>();
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public FractionsDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public FractionsDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("info", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("info", Namespace="")]
	public class Info {
		
		[System.Xml.Serialization.XmlAttributeAttribute("iso4217", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Iso4217 {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("digits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Digits {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("rounding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Rounding {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("cashDigits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string CashDigits {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("cashRounding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string CashRounding {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public InfoDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InfoDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string References {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("region", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("region", Namespace="")]
	public class Region {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Currency> _currency;
		
		[System.Xml.Serialization.XmlElementAttribute("currency", Namespace="")]
		public System.Collections.ObjectModel.Collection<Currency> Currency {
			get {
				return this._currency;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CurrencySpecified {
			get {
				return (this.Currency.Count != 0);
			}
		}
		
		public Region() {
			this._currency = new System.Collections.ObjectModel.Collection<Currency>();
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("iso3166", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Iso3166 {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public RegionDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public RegionDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("currency", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("currency", Namespace="")]
	public class Currency {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Alternate> _alternate;
		
		[System.Xml.Serialization.XmlElementAttribute("alternate", Namespace="")]
		public System.Collections.ObjectModel.Collection<Alternate> Alternate {
			get {
				return this._alternate;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AlternateSpecified {
			get {
				return (this.Alternate.Count != 0);
			}
		}
		
		public Currency() {
			this._alternate = new System.Collections.ObjectModel.Collection<Alternate>();
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("before", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Before {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("from", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string From {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("to", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string To {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("iso4217", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Iso4217 {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("digits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Digits {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("rounding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Rounding {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("cashRounding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string CashRounding {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("tender", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public CurrencyTender TenderValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool TenderValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CurrencyTender? Tender {
			get {
				if (this.TenderValueSpecified) {
					return this.TenderValue;
				}
				else {
					return null;
				}
			}
			set {
				this.TenderValue = value.GetValueOrDefault();
				this.TenderValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public CurrencyDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CurrencyDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string References {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("alternate", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("alternate", Namespace="")]
	public class Alternate {
		
		[System.Xml.Serialization.XmlAttributeAttribute("iso4217", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Iso4217 {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("territoryContainment", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("territoryContainment", Namespace="")]
	public class TerritoryContainment {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Group> _group;
		
		[System.Xml.Serialization.XmlElementAttribute("group", Namespace="")]
		public System.Collections.ObjectModel.Collection<Group> Group {
			get {
				return this._group;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GroupSpecified {
			get {
				return (this.Group.Count != 0);
			}
		}
		
		public TerritoryContainment() {
			this._group = new System.Collections.ObjectModel.Collection<Group>();
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("group", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("group", Namespace="")]
	public class Group {
		
		[System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Type {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("contains", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Contains {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("grouping", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public GroupGrouping GroupingValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool GroupingValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public GroupGrouping? Grouping {
			get {
				if (this.GroupingValueSpecified) {
					return this.GroupingValue;
				}
				else {
					return null;
				}
			}
			set {
				this.GroupingValue = value.GetValueOrDefault();
				this.GroupingValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public GroupStatus StatusValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StatusValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public GroupStatus? Status {
			get {
				if (this.StatusValueSpecified) {
					return this.StatusValue;
				}
				else {
					return null;
				}
			}
			set {
				this.StatusValue = value.GetValueOrDefault();
				this.StatusValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public GroupDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public GroupDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string References {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("subdivisionContainment", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("subdivisionContainment", Namespace="")]
	public class SubdivisionContainment {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Subgroup> _subgroup;
		
		[System.Xml.Serialization.XmlElementAttribute("subgroup", Namespace="")]
		public System.Collections.ObjectModel.Collection<Subgroup> Subgroup {
			get {
				return this._subgroup;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SubgroupSpecified {
			get {
				return (this.Subgroup.Count != 0);
			}
		}
		
		public SubdivisionContainment() {
			this._subgroup = new System.Collections.ObjectModel.Collection<Subgroup>();
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("subgroup", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("subgroup", Namespace="")]
	public class Subgroup {
		
		[System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Type {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("subtype", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Subtype {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("contains", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Contains {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("languageData", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("languageData", Namespace="")]
	public class LanguageData {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Language> _language;
		
		[System.Xml.Serialization.XmlElementAttribute("language", Namespace="")]
		public System.Collections.ObjectModel.Collection<Language> Language {
			get {
				return this._language;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LanguageSpecified {
			get {
				return (this.Language.Count != 0);
			}
		}
		
		public LanguageData() {
			this._language = new System.Collections.ObjectModel.Collection<Language>();
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("language", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("language", Namespace="")]
	public class Language {
		
		[System.Xml.Serialization.XmlAttributeAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKEN")]
		public string Type {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("scripts", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Scripts {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("territories", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Territories {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("variants", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Variants {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public LanguageDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LanguageDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string References {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Alt {
			get;
			set;
		}
	}
	
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("territoryInfo", Namespace="", AnonymousType=true)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("territoryInfo", Namespace="")]
	public class TerritoryInfo {
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private System.Collections.ObjectModel.Collection<Territory> _territory;
		
		[System.Xml.Serialization.XmlElementAttribute("territory", Namespace="")]
		public System.Collections.ObjectModel.Collection<Territory> Territory {
			get {
				return this._territory;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TerritorySpecified {
			get {
				return (this.Territory.Count != 0);
			}
		}
		
		public TerritoryInfo() {
			this._territory = new System.Collections.ObjectModel.Collection<Territory>();
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("draft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public TerritoryInfoDraft DraftValue {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DraftValueSpecified {
			get;
			set;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public TerritoryInfoDraft? Draft {
			get {
				if (this.DraftValueSpecified) {
					return this.DraftValue;
				}
				else {
					return null;
				}
			}
			set {
				this.DraftValue = value.GetValueOrDefault();
				this.DraftValueSpecified = value.HasValue;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("references", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string References {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute("alt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="NMTOKENS")]
		public string[] Alt {
			get;
			set;
		}
	}
	
	#pragma warning restore 1591
}
