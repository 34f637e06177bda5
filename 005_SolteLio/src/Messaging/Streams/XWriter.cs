using System;
using SolteLio.Linq;


namespace SolteLio.Messaging.Streams
{
  /// <summary>
  /// Provides an abstract base class for writers of XML streams.
  /// </summary>
  public abstract class XWriter : DisposableObject, IXWriter
  {
    #region Methods (9)

    // Public Methods (3) 

    /// <summary>
    /// Writes the specified element.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <exception cref="System.ArgumentNullException">element</exception>
    /// <exception cref="System.InvalidOperationException">WriteElement cannot be called at this time.</exception>
    public void WriteElement( [NotNull] System.Xml.Linq.XElement element )
    {
      // Disposal is checked before the capability flag, so a disposed writer always reports
      // disposal whatever CanWriteElement returns.
      ThrowIfDisposed();
      // Subclasses override CanWriteElement and its siblings to enforce ordering, for example no
      // elements before the start stream; the base class allows every call.
      if ( !CanWriteElement )
        throw new System.InvalidOperationException( "WriteElement cannot be called at this time." );
      WriteElementCore( element );
    }

    /// <summary>
    /// Writes the end stream.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">
    /// WriteEndStream cannot be called at this time.
    /// </exception>
    public void WriteEndStream()
    {
      ThrowIfDisposed();
      if ( !CanWriteEndStream )
        throw new System.InvalidOperationException( "WriteEndStream cannot be called at this time." );
      WriteEndStreamCore();
    }

    /// <summary>
    /// Writes the start stream.
    /// </summary>
    /// <param name="streamHeader">The stream header.</param>
    /// <exception cref="System.ArgumentNullException">streamHeader</exception>
    /// <exception cref="System.InvalidOperationException">
    /// WriteStartStream cannot be called at this time.
    /// </exception>
    public void WriteStartStream( [NotNull] XStreamHeader streamHeader )
    {
      ThrowIfDisposed();
      if ( !CanWriteStartStream )
        throw new System.InvalidOperationException( "WriteStartStream cannot be called at this time." );
      WriteStartStreamCore( streamHeader );
    }

    // Protected Methods (6) 

    /// <summary>
    /// Writes the element.
    /// </summary>
    /// <param name="xmlWriter">The XML writer.</param>
    /// <param name="element">The element.</param>
    /// <exception cref="System.ArgumentNullException">
    /// xmlWriter<br />
    /// or<br />
    /// element
    /// </exception>
    protected virtual void WriteElement( [NotNull] System.Xml.XmlWriter xmlWriter, [NotNull] System.Xml.Linq.XElement element )
    {
      ThrowIfDisposed();
      try
      {
        element.WriteTo( xmlWriter );
        // Flushing after each element pushes it out at once instead of leaving it in the writer's
        // buffer.
        xmlWriter.Flush();
      }
      catch ( System.InvalidOperationException exception )
      {
        // A failure caused by disposal during the write is reported as disposal, not as a format
        // error; only otherwise is it wrapped as BadFormat.
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write an element.", exception );
      }
      catch ( System.Xml.XmlException exception )
      {
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write an element.", exception );
      }
    }

    /// <summary>
    /// Writes the end document.
    /// </summary>
    /// <param name="xmlWriter">The XML writer.</param>
    /// <exception cref="System.ArgumentNullException">xmlWriter</exception>
    protected virtual void WriteEndStream( [NotNull] System.Xml.XmlWriter xmlWriter )
    {
      ThrowIfDisposed();
      try
      {
        // WriteEndDocument closes every element still open, including the stream root left open by
        // WriteStartStream.
        xmlWriter.WriteEndDocument();
        xmlWriter.Flush();
      }
      catch ( System.InvalidOperationException exception )
      {
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write end document.", exception );
      }
      catch ( System.Xml.XmlException exception )
      {
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write end document.", exception );
      }
    }

    /// <summary>
    /// Writes the start document.
    /// </summary>
    /// <param name="xmlWriter">The XML writer.</param>
    /// <param name="streamHeader">The stream header.</param>
    /// <exception cref="System.ArgumentNullException">
    /// xmlWriter<br />
    /// or<br />
    /// streamHeader
    /// </exception>
    protected virtual void WriteStartStream( [NotNull] System.Xml.XmlWriter xmlWriter, [NotNull] XStreamHeader streamHeader )
    {
      ThrowIfDisposed();
      try
      {
        // The reader is created only to copy the header's attributes; its first Read moves it onto
        // the root element so WriteAttributes sees that element's attributes.
        using ( var reader = streamHeader.Element.CreateReader() )
        {
          var documentElementName = streamHeader.Element.Name;

          reader.Read();
          xmlWriter.WriteStartDocument();
          // The prefix is looked up from the header element so the stream root keeps the same
          // prefix as the header rather than one the writer picks.
          xmlWriter.WriteStartElement( streamHeader.Element.GetPrefixOfNamespace( documentElementName.Namespace ), documentElementName.LocalName, documentElementName.NamespaceName );
          xmlWriter.WriteAttributes( reader, false );
          // Child elements of the header are written out in full inside the still-open root
          // element, after the copied attributes.
          streamHeader.Element.Elements().ForEach( x => x.WriteTo( xmlWriter ) );
          // Writing an empty value forces the start tag to close without writing an end tag, so
          // the root element stays open and later elements are written inside it as children.
          xmlWriter.WriteValue( string.Empty );
          xmlWriter.Flush();
        }
      }
      catch ( System.InvalidOperationException exception )
      {
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write start document.", exception );
      }
      catch ( System.Xml.XmlException exception )
      {
        ThrowIfDisposed();
        throw new XStreamErrorException( Messaging.Streams.Errors.XStreamErrors.BadFormat, "XWriter failed to write start document.", exception );
      }
    }

    /// <summary>
    /// Writes the element.
    /// </summary>
    /// <param name="element">The element.</param>
    protected abstract void WriteElementCore( System.Xml.Linq.XElement element );

    /// <summary>
    /// Writes the end stream.
    /// </summary>
    protected abstract void WriteEndStreamCore();

    /// <summary>
    /// Writes the start stream.
    /// </summary>
    /// <param name="streamHeader">The stream header.</param>      
    protected abstract void WriteStartStreamCore( XStreamHeader streamHeader );

    #endregion Methods

    #region Properties (3)

    /// <summary>
    /// Gets a value indicating whether this instance can write element.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance can write element; otherwise, <c>false</c>.
    /// </value>
    public virtual bool CanWriteElement
    {
      get { return true; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance can write end stream.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance can write end stream; otherwise, <c>false</c>.
    /// </value>
    public virtual bool CanWriteEndStream
    {
      get { return true; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance can write start stream.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance can write start stream; otherwise, <c>false</c>.
    /// </value>
    public virtual bool CanWriteStartStream
    {
      get { return true; }
    }

    #endregion Properties    
  }
}
