namespace SolteLio.Messaging.Streams
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// An abstract base class for all XML message stream readers.
    /// </summary>
    public abstract class XReader : DisposableObject, IXReader
    {
        /// <summary>
        /// Specifies whether it is possible to read an XML element.
        /// </summary>
        public virtual bool CanReadElement => true;

        /// <summary>
        /// Specifies whether it is possible to read an XML stream header.
        /// </summary>
        public virtual bool CanReadStartStream => true;

        /// <summary>
        /// Reads an XML element from the stream.
        /// </summary>
        /// <returns>The element that was read.</returns>
        /// <exception cref="InvalidOperationException">The reader is not in a state that allows elements to be read.</exception>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        public XElement ReadElement()
        {
            // A disposed reader is rejected before the state check, so disposal takes precedence
            // over the state error.
            ThrowIfDisposed();

            if (!CanReadElement)
            {
                throw new InvalidOperationException("ReadElement cannot be called at this time.");
            }

            // Subclasses put their stream handling in ReadElementCore; the disposal and state
            // checks here run before every call.
            return ReadElementCore();
        }

        /// <summary>
        /// Reads the initial XML stream header from the stream.
        /// </summary>
        /// <returns>The stream header that was read.</returns>
        /// <exception cref="InvalidOperationException">The reader is not in a state that allows a stream header to be read.</exception>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        public XStreamHeader ReadStartStream()
        {
            ThrowIfDisposed();

            if (!CanReadStartStream)
            {
                throw new InvalidOperationException("ReadStartStream cannot be called at this time.");
            }

            // Subclasses put their stream handling in ReadStartStreamCore; this wrapper applies
            // the same guards as ReadElement.
            return ReadStartStreamCore();
        }

        /// <summary>
        /// Returns whether the specified exception indicates that the stream ended.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <returns>True if the exception indicates that the stream ended.</returns>
        protected virtual bool IsEndOfStreamException([NotNull] XmlException exception)
        {
            // The match is on message text, which varies with culture and runtime, so this only
            // adds to the EOF and ReadState checks made by callers. Any message that contains
            // "eof" or "end of file" anywhere, in any case, counts as end of stream.
            return (exception.Message.IndexOf("eof", StringComparison.CurrentCultureIgnoreCase) != -1) ||
                   (exception.Message.IndexOf("end of file", StringComparison.CurrentCultureIgnoreCase) != -1);
        }

        /// <summary>
        /// Advances the reader to the next node, ensuring the reader is in a valid state.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        /// <exception cref="EndOfStreamException">The end of the stream was reached.</exception>
        protected virtual void Read([NotNull] XmlReader xmlReader)
        {
            ThrowIfDisposed();

            try
            {
                // The return value is ignored; end of input is detected from NodeType, EOF and
                // ReadState by the caller or the catch blocks.
                xmlReader.Read();

                switch (xmlReader.NodeType)
                {
                    // Entities, processing instructions, comments and DTDs are refused outright as
                    // restricted XML instead of being skipped, so one of them ends reading with a
                    // stream error.
                    case XmlNodeType.Entity:
                    case XmlNodeType.ProcessingInstruction:
                    case XmlNodeType.Comment:
                    case XmlNodeType.DocumentType:
                        throw new XStreamErrorException(Streams.Errors.XStreamErrors.RestrictedXml);
                }
            }
            catch (ArgumentException ex)
            {
                // Disposal can make the underlying reader throw, so a disposed reader reports
                // disposal rather than a format or end-of-stream error.
                ThrowIfDisposed();
                
                // An exception raised after the input has run out is treated as a normal end of
                // stream and not as malformed data.
                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (InvalidOperationException ex)
            {
                ThrowIfDisposed();

                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }
                
                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (XmlException ex)
            {
                ThrowIfDisposed();

                // For XmlException the message text is also checked, because a truncated stream
                // can fail before EOF or ReadState show the end.
                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile) || IsEndOfStreamException(ex))
                {
                    throw new EndOfStreamException();
                }
                
                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read from a stream.", ex);
            }
        }

        /// <summary>
        /// Reads an XML element from an XML stream.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        /// <exception cref="EndOfStreamException">The end of the stream was reached.</exception>
        protected virtual XElement ReadElement([NotNull] XmlReader xmlReader)
        {
            ThrowIfDisposed();

            try
            {
                // Read has already turned restricted nodes and end-of-input failures into
                // XStreamErrorException or EndOfStreamException; these pass through the catch
                // blocks below unchanged.
                Read(xmlReader);

                // Check for empty document.
                if (xmlReader.NodeType == XmlNodeType.None)
                {
                    // NodeType None after Read means nothing more could be read, which is reported
                    // as end of stream and not as a format error.
                    throw new EndOfStreamException();
                }

                // Check for </stream:stream> ending tag.
                if (xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    var name = XNamespace.Get(xmlReader.NamespaceURI).GetName(xmlReader.LocalName);
                    // The closing tag of the stream header is a clean close, so null is returned
                    // in place of an element. Any other end tag falls through and is rejected as
                    // bad format.
                    if (name == XStreamHeader.XName)
                    {
                        return null;
                    }
                }

                if (xmlReader.NodeType != XmlNodeType.Element)
                {
                    throw new XStreamErrorException(Errors.XStreamErrors.BadFormat);
                }

                // ReadSubtree limits loading to the current element, so XElement.Load stops at its
                // end tag and does not consume the rest of the open stream.
                using (var subtree = xmlReader.ReadSubtree())
                {
                    return XElement.Load(subtree);
                }
            }
            catch (ArgumentException ex)
            {
                ThrowIfDisposed();
                
                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (InvalidOperationException ex)
            {
                ThrowIfDisposed();

                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (XmlException ex)
            {
                ThrowIfDisposed();

                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile) || IsEndOfStreamException(ex))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
        }

        /// <summary>
        /// Reads the initial XML stream header from an XML stream.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        protected virtual XStreamHeader ReadStartStream([NotNull] XmlReader xmlReader)
        {
            ThrowIfDisposed();

            try
            {
                Read(xmlReader);

                // Check for XML declaration.
                if (xmlReader.NodeType == XmlNodeType.XmlDeclaration)
                {
                    // Only one XML declaration is skipped; the next node must be the stream header
                    // element.
                    Read(xmlReader);
                }

                // Check for <stream:stream ...
                if (xmlReader.NodeType != XmlNodeType.Element)
                {
                    throw new XStreamErrorException(Errors.XStreamErrors.BadFormat);
                }

                // An element with no namespace fails with InvalidNamespace rather than BadFormat,
                // so a peer that leaves out the namespace gets the more specific error.
                if (string.IsNullOrEmpty(xmlReader.NamespaceURI))
                {
                    throw new XStreamErrorException(Errors.XStreamErrors.InvalidNamespace);
                }

                var ns = XNamespace.Get(xmlReader.NamespaceURI);
                if (ns != XStreamNames.Namespace)
                {
                    throw new XStreamErrorException(Errors.XStreamErrors.InvalidNamespace);
                }

                var name = ns.GetName(xmlReader.LocalName);
                if (name != XStreamHeader.XName)
                {
                    throw new XStreamErrorException(Errors.XStreamErrors.BadFormat);
                }

                // Only the start tag and its attributes are captured; the header's children stay
                // unread because the stream stays open after it.
                var source = new XElement(name);
                if (xmlReader.MoveToFirstAttribute())
                {
                    do
                    {
                        // Unprefixed attributes are put in no namespace, as XML namespaces
                        // require, and prefixed ones keep their namespace. Namespace declarations
                        // themselves are also copied as attributes.
                        name = XNamespace.Get((xmlReader.Prefix.Length == 0) ? string.Empty : xmlReader.NamespaceURI).GetName(xmlReader.LocalName);
                        var attribute = new XAttribute(name, xmlReader.Value);
                        source.Add(attribute);
                    }
                    while (xmlReader.MoveToNextAttribute());
                }

                // The cast relies on a conversion from XElement to XStreamHeader defined on
                // XStreamHeader.
                return (XStreamHeader)source;
            }
            catch (ArgumentException ex)
            {
                ThrowIfDisposed();
                
                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (InvalidOperationException ex)
            {
                ThrowIfDisposed();

                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile))
                {
                    throw new EndOfStreamException();
                }

                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read an element.", ex);
            }
            catch (XmlException ex)
            {
                ThrowIfDisposed();
                
                if (xmlReader.EOF || (xmlReader.ReadState == ReadState.EndOfFile) || IsEndOfStreamException(ex))
                {
                    throw new EndOfStreamException();
                }
                
                throw new XStreamErrorException(Errors.XStreamErrors.BadFormat, "XReader failed to read the start of a stream.", ex);
            }
        }

        /// <summary>
        /// Reads an XML element from the stream.
        /// </summary>
        /// <returns>The element that was read.</returns>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        protected abstract XElement ReadElementCore();

        /// <summary>
        /// Reads the initial XML stream header from the stream.
        /// </summary>
        /// <returns>The stream header that was read.</returns>
        /// <exception cref="XStreamErrorException">An error occurred while reading a stream.</exception>
        protected abstract XStreamHeader ReadStartStreamCore();
    }
}
