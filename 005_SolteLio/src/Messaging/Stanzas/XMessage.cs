/*
 * Represents a message stanza as a typed view over its XML element, built on the shared stanza
 * base. Conversions to and from XStanza pass through the underlying element. Children are read and
 * written through the base's Get and Set helpers. Extension elements are reached through
 * OtherElements, which HasFragment and GetFragment search by the fragment's element name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SolteLio.Annotations;
using SolteLio.Validation;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
    public class XMessage : XStanzaCommon<XMessage>
    {
        public static explicit operator XMessage(System.Xml.Linq.XElement value)
          => Cast(value);

        public static explicit operator XMessage(XStanza value)
          => (XMessage)value?.Element;

        public static implicit operator XStanza(XMessage value)
          => (XStanza)value?.Element;

        /// <summary>
        /// Gives the child order as subject, body, thread, then other elements, then the error. It
        /// is not read in this class; UsedImplicitly marks it as reached indirectly.
        /// </summary>
        [UsedImplicitly]
        private static readonly System.Xml.Linq.XName[] ElementOrder = new[] { XSubject.XName, XBody.XName, XThread.XName, XStanzaNames.Namespace.Other(), XStanzaError.XName };

        public static readonly System.Xml.Linq.XName XName = XStanzaNames.Namespace.GetName("message");

        public IEnumerable<XBody> Bodies
        {
            get => GetAll<XBody>();
            set => Set(value);
        }

        public override XStanzaError Error
        {
            get => Get<XStanzaError>();
            set => Set(value);
        }

        public IEnumerable<System.Xml.Linq.XElement> OtherElements
        {
            get => GetAllOther(XStanzaNames.Namespace);
            set => Set(XStanzaNames.Namespace.Other(), value);
        }

        public IEnumerable<XSubject> Subjects
        {
            get => GetAll<XSubject>();
            set => Set(value);
        }

        public XThread Thread
        {
            get => Get<XThread>();
            set => Set(value);
        }

        public override string Type
        {
            // A missing type attribute means "normal". The getter fills it in, and setting
            // "normal" stores null, so after either path the value reads back as "normal".
            get => base.Type ?? "normal";
            set => base.Type = (value == "normal" ? null : value);
        }

        public bool HasFragment<TFragment>()
          where TFragment : XFragment
          => OtherElements.Any(
            x => x.Name == XFragmentInfo<TFragment>.XName);

        /// <summary>
        /// If no element matches, FirstOrDefault hands null to Cast.
        /// </summary>
        public TFragment GetFragment<TFragment>()
          where TFragment : XFragment<TFragment>, new()
          => Cast<TFragment>(
            OtherElements.FirstOrDefault(
              x => x.Name == XFragmentInfo<TFragment>.XName));

        public override void ArgumentValidate(string context)
        {
            ArgumentValidatorExtensions.IsAccount(Argument, "To", To);
        }

        /// <summary>
        /// Builds a reply with From and To swapped and the same Id, so it can be paired with the
        /// original. Bodies, subjects, thread and other children are not carried over.
        /// </summary>
        public XMessage ToError(XStanzaError error)
          => new XMessage
          {
              To = From,
              From = To,
              Id = Id,
              Type = "error",
              Error = error
          };
    }
}
