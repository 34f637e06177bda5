using System;
using System.Collections.Generic;

namespace SolteLio
{
  /// <summary>
  /// Defines a generalized method for comparing two objects.
  /// </summary>
  /// <typeparam name="T">The type of <see cref="System.Object"/> to be compared.</typeparam>
  public interface IComparableEx<in T> : IComparable<T>
  {
    /// <summary>
    /// Compares the current <see cref="System.Object"/> to another <see cref="System.Object"/> and returns an indication of the relative order.
    /// </summary>
    /// <param name="other">The <see cref="System.Object"/> to compare with this <see cref="System.Object"/>.</param>
    /// <returns>
    /// A value less than zero if <c>this</c> is earlier in the sort order than <paramref name="other"/>.
    /// Zero if <c>this</c> occurs in the same position in the sort order as <paramref name="other"/> in general,
    /// significant member fields must be equal to the respective member field in <paramref name="other"/> with the same value.
    /// A value greater than zero if <c>this</c> follows <paramref name="other"/> in the sort order.
    /// </returns>
    int CompareMembersTo([NotNull] T other);
  }

  /// <summary>
  /// Defines a performant mechanism for object clone functionality.
  /// </summary>
  /// <typeparam name="T">The type of <see cref="System.Object"/> this delegates clones to.</typeparam>
  public interface IDeepCloneable<out T>
  {
    /// <summary>
    /// Returns a deep clone of this instance of the <see cref="System.Object"/>.
    /// </summary>
    /// <returns>Returns the cloned instance of the <see cref="System.Object"/> of type <typeparamref name="T"/>.</returns>
    T DeepClone();
  }
  
/// <summary>
  /// Defines a generalized method for indicating equality between two objects.
  /// </summary>
  /// <typeparam name="T">The type of <see cref="System.Object"/> to be compared to this one.</typeparam>
  public interface IEquatableEx<T> : IEquatable<T>
  {
    /// <summary>
    /// Indicates whether the current object is equal to another one of the same type based upon significant fields.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>
    /// <c>true</c> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c>.
    /// </returns>
    bool EqualsMembers([NotNull] T other);
  }

  /// <summary>
  /// Defines a generalized method for handling exceptions and reducing code dependencies.
  /// </summary>
  public interface IExceptionHandler
  {
    /// <summary>
    /// Handles an exception.
    /// </summary>
    /// <param name="exception">The exception to be handled.</param>
    /// <returns>Returns <c>true</c> if it is handled and processing should continue; otherwise, <c>false</c> if processing should terminate.</returns>
    bool Handle([NotNull] Exception exception);
  }

  /// <summary>
  /// Interface for objects that maintain the Faulted property. 
  /// Normally users will create object with a Faulted Property when an error occurs while performing a requested asynchronous action. 
  /// Faulted properties are often create by asynchronous operations that complete as faulted instead of throwing exceptions. 
  /// It is a suggested convention that when creating objects with a Faulted Property that the value returned faulted Asynchronous 
  /// operations should not be in this state.
  /// </summary>
  public interface IFaultable
  {
    /// <summary>
    /// Gets a value indicating whether the object encountered a fault while performing the intended action is completed.
    /// </summary>
    bool IsFaulted { get; }

    /// <summary>
    /// When the a new fault occurs the object executes this action. If the Faulted property is already set when this function is called, the action is executed immediately.
    /// </summary>
    /// <param name="action">A delegate to be invoked after the object completes and contains a fault.</param>
    void OnFaulted([NotNull] Action<AggregateException> action);
  }

  /// <summary>
  /// Provides a mechanism by which an object may be made to become immutable.
  /// </summary>
  /// <remarks>
  ///	Types implementing this interface must ensure that an object may not be modified once sealed and that any objects contained by the sealed object are also sealed unless explicitly noted.
  /// </remarks>
  public interface ISealable
  {
    /// <summary>
    /// Gets a value indicating whether the object has been sealed.
    /// </summary>
    bool IsSealed { get; }

    /// <summary>
    /// Seals an object making it immutable.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">An attempt was made to seal an object that is already sealed.</exception>
    /// <exception cref="SolteLio.InvalidStateException">An object already has different information set.</exception>
    void Seal();
  }
  
  /// <summary>
  /// Provides the ability to include the sensitivity of information when formatting an object.
  /// </summary>
  public interface ISensitiveFormattable : IFormattable
  {
    /// <summary>
    /// Gets the sensitivity of information when formatting an object.
    /// </summary>
    InformationSensitivity Sensitivity { get; }

    /// <summary>
    /// Returns the string representation of an object using the specified <see cref="System.String"/>, <see cref="System.IFormatProvider"/>, and <see cref="InformationSensitivity"/>.
    /// </summary>
    /// <param name="format">A <see cref="System.String"/> or <c>null</c>.</param>
    /// <param name="formatProvider">A <see cref="System.IFormatProvider"/> or <c>null</c>.</param>
    /// <param name="sensitivity">A <see cref="InformationSensitivity"/>.</param>
    /// <returns>Returns a string representation of this object using the specified format, format provider, and sensitivity.</returns>
    string ToString(string format, IFormatProvider formatProvider, InformationSensitivity sensitivity);
  }

  /// <summary>
  /// Defines a performant mechanism for object clone functionality.
  /// </summary>
  /// <typeparam name="T">The type of <see cref="System.Object"/> this delegates clones to.</typeparam>
  public interface IShallowCloneable<out T>
  {
    /// <summary>
    /// Returns a shallow clone of this instance of the object.
    /// </summary>
    /// <returns>Returns the cloned instance of the object of type <typeparamref name="T"/>.</returns>
    T ShallowClone();
  }

  /// <summary>
  /// Represents a time source.
  /// </summary>
  public interface ITimeSource
  {
    /// <summary>
    /// Gets the current time in UTC.
    /// </summary>
    DateTimeOffset UtcNow { get; }
  }

  /// <summary>
  /// Provides the ability for objects to extract parameters from a <see cref="System.Uri"/> with a query string. 
  /// For example, <c>"chile://host/path?parameter1=one&amp;parameter2=two"</c>.
  /// </summary>
  public interface IUriParameters
  {
    /// <summary>
    /// Returns the name and value pairs taken from the query string, each name paired with its
    /// value as an object.
    /// </summary>
    IEnumerable<KeyValuePair<string, object>> GetParameters();
  }

  /// <summary>
  /// Values are bit flags and may be combined, so test a single kind with a bitwise AND or HasFlag
  /// rather than equality.
  /// </summary>
  [Flags]
  public enum InformationSensitivity
  {
    /// <summary>
    /// No sensitive information is involved; as the zero value it is also the default of an
    /// uninitialized field.
    /// </summary>
    None = 0x00,
    /// <summary>
    /// Information that can identify a person; keep this value a distinct power of two so it
    /// combines with the others.
    /// </summary>
    PersonallyIdentifiable = 0x01,
    /// <summary>
    /// Location information; a distinct bit from PersonallyIdentifiable so the two can be set
    /// independently.
    /// </summary>
    GeoLocation = 0x02,
    /// <summary>
    /// Combination of every defined kind, 0x01 | 0x02 = 0x03; a new kind must be added here too, or
    /// All will no longer cover it.
    /// </summary>
    All = PersonallyIdentifiable | GeoLocation
  }

  /// <summary>
  /// Defines the binary order.
  /// </summary>
  public enum ByteOrder
  {
    /// <summary>
    /// The platform's default byte order.
    /// </summary>
    Default = 0,
    
    /// <summary>
    /// Little endian, also known as intel-endian.
    /// </summary>
    LittleEndian,
    
    /// <summary>
    /// Big endian, also known as network-endian.
    /// </summary>
    BigEndian
  }

  /// <summary>
  /// Provides additional definitions for a <see cref="System.Uri"/>.
  /// </summary>
  public static class UriEx
  {
    /// <summary>
    /// Scheme name for local files, written in lower case like the other scheme names here.
    /// </summary>
    public const string UriSchemeFile = "file";
    /// <summary>
    /// Scheme name for plain HTTP.
    /// </summary>
    public const string UriSchemeHttp = "http";
    /// <summary>
    /// Scheme name for HTTP over TLS.
    /// </summary>
    public const string UriSchemeHttps = "https";
    /// <summary>
    /// Scheme name for raw TCP endpoints.
    /// </summary>
    public const string UriSchemeTcp = "tcp";
    /// <summary>
    /// Scheme name for WebSocket connections without TLS.
    /// </summary>
    public const string UriSchemeWs = "ws";
    /// <summary>
    /// Scheme name for WebSocket connections over TLS.
    /// </summary>
    public const string UriSchemeWss = "wss";
  }
}

/// <summary>
/// Determines how values are compared against a range. Namely, if they should be inclusive or exclusive of the bounds. A third option is also included for those that operate based upon the outside of the range. 
/// </summary>
/// <remarks>
/// Some might argue that a separate type should be created for explicit outside checking since value is meaningless in a return value, but decided instead to keep it in the same type as semantics are the most important aspect in the end.
/// </remarks>
public enum Bounding
{
  /// <summary>
  /// A value inside the range counts, and so does one equal to either bound.
  /// </summary>
  InsideInclusive,
  /// <summary>
  /// A value inside the range counts, but one equal to either bound does not.
  /// </summary>
  InsideExclusive,
  /// <summary>
  /// A value outside the range counts, and so does one equal to either bound.
  /// </summary>
  OutsideInclusive,
  /// <summary>
  /// A value outside the range counts, but one equal to either bound does not.
  /// </summary>
  OutsideExclusive
}
