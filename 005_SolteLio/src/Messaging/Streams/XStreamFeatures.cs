/*
 * Wraps the stream features element, whose direct children are the individual advertised features.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Streams {
    public class XStreamFeatures : XFragment<XStreamFeatures> {
        /// <summary>
        /// Name of the element.
        /// </summary>
        public static readonly XName XName = XStreamNames.Namespace.GetName("features");

        #region Operators

        public static explicit operator XStreamFeatures(XElement value) {
            return Cast(value);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter is a LINQ to XML query over direct children, so it reflects later changes to
        /// the element. The setter hands the whole sequence to Set.
        /// </summary>
        public IEnumerable<XElement> Features {
            get { return Element.Elements(); }
            set { Set(value); }
        }
        #endregion
    }
}
