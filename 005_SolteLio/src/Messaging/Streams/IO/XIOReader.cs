using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.IO
{
    /// <summary>
    /// Reads the inbound stream from the text received so far. <see cref="CopyFrom"/> adds what has
    /// arrived; an element or the stream header is read only once all of its text is there, so a
    /// partial element waits for more input instead of failing.
    /// </summary>
    internal class XIOReader : XReader
    {
        private readonly StringBuilder _text = new StringBuilder();
        private readonly XmlNamespaceManager _namespaces = new XmlNamespaceManager(new NameTable());
        private XIOReaderParserState _state = XIOReaderParserState.Started;

        /// <summary>
        /// Elements are read only inside the stream, after its header and before its end.
        /// </summary>
        public override bool CanReadElement => _state == XIOReaderParserState.StreamContent && (IsStreamEnd(out _) || FindElementEnd() >= 0);

        /// <summary>
        /// The header is read once per reader; a restarted stream gets a new reader.
        /// </summary>
        public override bool CanReadStartStream => _state == XIOReaderParserState.Started && FindStartTagEnd() >= 0;

        /// <summary>
        /// Adds all the text <paramref name="reader"/> has now.
        /// </summary>
        public void CopyFrom(StreamReader reader)
        {
            ThrowIfDisposed();

            _text.Append(reader.ReadToEnd());
        }

        protected override XElement ReadElementCore()
        {
            // The closing stream tag ends the stream; it is read without a parser because its start
            // tag was taken with the header.
            if (IsStreamEnd(out var tagEnd))
            {
                _text.Remove(0, tagEnd);
                _state = XIOReaderParserState.EndStream;
                return null;
            }

            var end = FindElementEnd();
            var text = _text.ToString(0, end);
            _text.Remove(0, end);

            // The element is parsed with the namespaces the stream header declared, so prefixes such
            // as "stream:" resolve as they do in the whole stream.
            var settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment, DtdProcessing = DtdProcessing.Prohibit };
            var context = new XmlParserContext(null, _namespaces, null, XmlSpace.None);
            using (var xmlReader = XmlReader.Create(new StringReader(text.TrimStart()), settings, context))
                return ReadElement(xmlReader);
        }

        protected override XStreamHeader ReadStartStreamCore()
        {
            var end = FindStartTagEnd();
            var text = _text.ToString(0, end);
            _text.Remove(0, end);

            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
            XStreamHeader header;
            using (var xmlReader = XmlReader.Create(new StringReader(text.TrimStart()), settings))
                header = ReadStartStream(xmlReader);
            _state = XIOReaderParserState.StreamContent;

            // A restarted stream declares its namespaces again.
            foreach (var attribute in header.Element.Attributes())
                if (attribute.IsNamespaceDeclaration)
                    _namespaces.AddNamespace(attribute.Name.Namespace == XNamespace.None ? string.Empty : attribute.Name.LocalName, attribute.Value);
            return header;
        }

        private int SkipWhiteSpace(int index)
        {
            while (index < _text.Length && char.IsWhiteSpace(_text[index]))
                index++;
            return index;
        }

        private bool IsStreamEnd(out int tagEnd)
        {
            var index = SkipWhiteSpace(0);
            tagEnd = -1;
            if (index + 1 >= _text.Length || _text[index] != '<' || _text[index + 1] != '/')
                return false;
            tagEnd = IndexOf(">", index) + 1;
            return tagEnd > 0;
        }

        /// <summary>
        /// Gets the position after the start tag of the stream header (and an XML declaration before
        /// it), or -1 while it is incomplete.
        /// </summary>
        private int FindStartTagEnd()
        {
            var index = SkipWhiteSpace(0);
            if (StartsWith("<?", index))
            {
                index = IndexOf("?>", index);
                if (index < 0)
                    return -1;
                index = SkipWhiteSpace(index + 2);
            }
            return index < _text.Length ? TagEnd(index) : -1;
        }

        /// <summary>
        /// Gets the position after the first complete element, or -1 while it is incomplete. Comments,
        /// processing instructions and CDATA are stepped over here and refused by the parser.
        /// </summary>
        private int FindElementEnd()
        {
            var depth = 0;
            var index = SkipWhiteSpace(0);
            while (index < _text.Length)
            {
                if (_text[index] != '<')
                {
                    if (depth == 0)
                        return -1;
                    index = IndexOf("<", index);
                    if (index < 0)
                        return -1;
                    continue;
                }

                int end;
                if (StartsWith("<!--", index))
                    end = Plus(IndexOf("-->", index), 3);
                else if (StartsWith("<![CDATA[", index))
                    end = Plus(IndexOf("]]>", index), 3);
                else if (StartsWith("<?", index))
                    end = Plus(IndexOf("?>", index), 2);
                else if (StartsWith("</", index))
                {
                    if (depth == 0)
                        return -1;
                    end = Plus(IndexOf(">", index), 1);
                    depth--;
                }
                else
                {
                    end = TagEnd(index);
                    if (end > 0 && _text[end - 2] != '/')
                        depth++;
                }

                if (end < 0)
                    return -1;
                if (depth == 0)
                    return end;
                index = end;
            }
            return -1;
        }

        /// <summary>
        /// Gets the position after the '&gt;' that ends the tag at <paramref name="index"/>, stepping
        /// over quoted attribute values, or -1.
        /// </summary>
        private int TagEnd(int index)
        {
            char quote = '\0';
            for (var i = index + 1; i < _text.Length; i++)
            {
                var c = _text[i];
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '"' || c == '\'')
                    quote = c;
                else if (c == '>')
                    return i + 1;
            }
            return -1;
        }

        private bool StartsWith(string value, int index)
        {
            if (index + value.Length > _text.Length)
                return false;
            for (var i = 0; i < value.Length; i++)
                if (_text[index + i] != value[i])
                    return false;
            return true;
        }

        private int IndexOf(string value, int index)
        {
            for (var i = index; i + value.Length <= _text.Length; i++)
                if (StartsWith(value, i))
                    return i;
            return -1;
        }

        private static int Plus(int index, int length)
        {
            return index < 0 ? -1 : index + length;
        }
    }
}
