/*
 * Defines the software-information data-form fields and a typed view over a form that holds them.
 * XSoftwareInfoFields declares seven sealed single-line text field definitions, and each one
 * converts a field's values by keeping only the first. XSoftwareInfoFormFields wraps either an
 * XDataForm or a parent fragment and exposes each field as a property whose JSON name matches the
 * field name. Every getter and setter delegates to the matching definition, passing the form that
 * GetDataForm returns.
 */
using System;
using static Validate;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
	public static class XSoftwareInfoFields
	{
		/// <summary>
		/// The converter keeps only the first value, so extra values on a field are ignored. Each
		/// definition is sealed with AsSealed before it is shared as a static field.
		/// </summary>
		public static readonly XDataField<string> Hardware = (new XDataField<string>
		{
			Name = (XDataName)"hardware",
			Type = "text-single",
			Label = "The hardware on which the XMPP software is running",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();

		public static readonly XDataField<string> HardwareRevision = (new XDataField<string>
		{
			Name = (XDataName)"hardware_revision",
			Type = "text-single",
			Label = "The hardware revision",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();

		public static readonly XDataField<string> OperatingSystem = (new XDataField<string>
		{
			Name = (XDataName)"os",
			Type = "text-single",
			Label = "The operating system on which the XMPP software is running",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();

		public static readonly XDataField<string> OperatingSystemVersion = (new XDataField<string>
		{
			Name = (XDataName)"os_version",
			Type = "text-single",
			Label = "The operating system version",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();

		public static readonly XDataField<string> Software = (new XDataField<string>
		{
			Name = (XDataName)"software",
			Type = "text-single",
			Label = "The XMPP software running at the entity",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();

		/// <summary>
		/// This is the only field that converts to XStringId instead of string.
		/// </summary>
		public static readonly XDataField<XStringId> SoftwareId = (new XDataField<XStringId>
		{
			Name = (XDataName)"software_id",
			Type = "text-single",
			Label = "The software identifier that distinguishes this software information bundle from others from the same user",
			Converter = (IEnumerable<XDataValue> values) => (XStringId)values.FirstOrDefault()
		}).AsSealed();

		public static readonly XDataField<string> SoftwareVersion = (new XDataField<string>
		{
			Name = (XDataName)"software_version",
			Type = "text-single",
			Label = "The XMPP software version",
			Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
		}).AsSealed();
	}
	public static class XSoftwareInfoNames
	{
		public static readonly XNamespace Namespace = (XNamespace)"urn:xmpp:dataforms:softwareinfo";
	}
	public class XSoftwareInfoFormFields : XDataFormFields
	{
		/// <summary>
		/// Empty wraps a new sealed, blank form, and this single instance is shared by every
		/// caller.
		/// </summary>
		public static readonly XSoftwareInfoFormFields Empty = new XSoftwareInfoFormFields(new XDataForm().AsSealed());

		/// <summary>
		/// Both explicit casts return null for a null source, so they never reach the constructors'
		/// null checks.
		/// </summary>
		public static explicit operator XSoftwareInfoFormFields(XFragment parent)
		{
			if (parent != null)
			{
				return new XSoftwareInfoFormFields(parent);
			}
			return null;
		}

		public static explicit operator XSoftwareInfoFormFields(XDataForm dataForm)
		{
			if (dataForm != null)
			{
				return new XSoftwareInfoFormFields(dataForm);
			}
			return null;
		}

		public XSoftwareInfoFormFields()
		{
		}

		/// <summary>
		/// C# runs the base constructor first, so the null check happens only after base(dataForm)
		/// has run.
		/// </summary>
		public XSoftwareInfoFormFields([NotNull] XDataForm dataForm)
			: base(dataForm)
		{
			Argument.IsNotNull("dataForm", dataForm);
		}

		public XSoftwareInfoFormFields([NotNull] XFragment parent)
			: base(parent)
		{
			Argument.IsNotNull("parent", parent);
		}

		/// <summary>
		/// Each JSON property name is the same as the name of its data field, for example
		/// "hardware".
		/// </summary>
		[JsonProperty("hardware")]
		public string Hardware
		{
			get
			{
				// Getters pass false and setters pass true. Reading should not
				// create a form, and writing may need one.
				return XSoftwareInfoFields.Hardware.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.Hardware.SetValue(GetDataForm(true), value, false, false);
			}
		}

		[JsonProperty("hardware_revision")]
		public string HardwareRevision
		{
			get
			{
				return XSoftwareInfoFields.HardwareRevision.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.HardwareRevision.SetValue(GetDataForm(true), value, false, false);
			}
		}

		[JsonProperty("os")]
		public string OperatingSystem
		{
			get
			{
				return XSoftwareInfoFields.OperatingSystem.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.OperatingSystem.SetValue(GetDataForm(true), value, false, false);
			}
		}

		[JsonProperty("os_version")]
		public string OperatingSystemVersion
		{
			get
			{
				return XSoftwareInfoFields.OperatingSystemVersion.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.OperatingSystemVersion.SetValue(GetDataForm(true), value, false, false);
			}
		}

		[JsonProperty("software")]
		public string Software
		{
			get
			{
				return XSoftwareInfoFields.Software.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.Software.SetValue(GetDataForm(true), value, false, false);
			}
		}

		/// <summary>
		/// Unlike the other properties, this one is typed XStringId, matching the SoftwareId field
		/// definition.
		/// </summary>
		[JsonProperty("software_id")]
		public XStringId SoftwareId
		{
			get
			{
				return XSoftwareInfoFields.SoftwareId.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.SoftwareId.SetValue(GetDataForm(true), value, false, false);
			}
		}

		[JsonProperty("software_version")]
		public string SoftwareVersion
		{
			get
			{
				return XSoftwareInfoFields.SoftwareVersion.GetValueOrDefault(GetDataForm(false));
			}
			set
			{
				XSoftwareInfoFields.SoftwareVersion.SetValue(GetDataForm(true), value, false, false);
			}
		}
	}
}
