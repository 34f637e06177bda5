namespace SolteLio.Net;

/// <summary>
/// Represents network connection reachability.
/// </summary>
[Diag.CallerArguments]
public class Reachability :
    IComparableEx<Reachability>,
    IComparable<Reachability>,
    IEquatableEx<Reachability>,
    IEquatable<Reachability>
{
    /// <summary>
    /// This stays null in an unreachable instance, and the getter's guard keeps that null from
    /// being read.
    /// </summary>
    private readonly string _interfaceDescription;
    /// <summary>
    /// Together with IsReachable, this id is the only state that equality, hashing and ordering
    /// look at. Instances that differ only in rank, network or description are equal and sort as
    /// ties.
    /// </summary>
    private readonly int _interfaceId;
    /// <summary>
    /// One stored value means at most one of IsLan, IsWan, IsWLan and IsWWan is true for a
    /// reachable instance. A value matching none of those four leaves all of them false.
    /// </summary>
    private readonly ReachabilityNetwork _interfaceNetwork;
    /// <summary>
    /// Rank plays no part in equality or ordering, so sorting Reachability values does not order
    /// them by rank.
    /// </summary>
    private readonly int _interfaceRank;

    /// <summary>
    /// Initializes a new instance of the <see cref="Reachability"/> class.
    /// </summary>
    public Reachability()
    {
        // The fields stay at their defaults here (null description, id 0), so all unreachable
        // instances compare equal to each other.
        IsReachable = false;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Reachability"/> class.
    /// </summary>
    /// <param name="interfaceId">The network interface identifier.</param>
    /// <param name="interfaceRank">The network interface rank.</param>
    /// <param name="interfaceNetwork">The network interface type.</param>
    /// <param name="interfaceDescription">The network interface description.</param>
    public Reachability
    (
        int interfaceId,
        int interfaceRank,
        ReachabilityNetwork interfaceNetwork,
        [NotEmpty] string interfaceDescription)
    {
        // Only this constructor produces a reachable instance, and the arguments are stored as
        // given.
        IsReachable = true;
        _interfaceId = interfaceId;
        _interfaceRank = interfaceRank;
        _interfaceNetwork = interfaceNetwork;
        _interfaceDescription = interfaceDescription;
    }

    /// <summary>
    /// Gets a value indicating whether this instance represents
    /// any reachable connection.
    /// </summary>
    /// <remarks>If <c>false</c>, other properties are not specified
    /// and its corresponding methods will throw exceptions.</remarks>
    [Diag.CallerArguments]
    public bool IsReachable { get; }

    /// <summary>
    /// Gets the network interface description.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public string InterfaceDescription
    {
        get
        {
            // The check runs on every read rather than once at construction, because an
            // unreachable instance is a valid value whose other properties are simply undefined.
            ThrowIfNotReachable();
            return _interfaceDescription;
        }
    }

    /// <summary>
    /// Gets the network interface identifier.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public int InterfaceId
    {
        get
        {
            ThrowIfNotReachable();
            return _interfaceId;
        }
    }

    /// <summary>
    /// Gets the network interface rank for a rank-supporting operating system.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public int InterfaceRank
    {
        get
        {
            ThrowIfNotReachable();
            // The guard applies here too, although zero looks like a valid rank. Without it an
            // unreachable instance would report rank 0.
            return _interfaceRank;
        }
    }

    /// <summary>
    /// Gets a value indicating whether <see cref="ReachabilityNetwork.Lan"/>
    /// network is reachable.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public bool IsLan
    {
        get
        {
            ThrowIfNotReachable();
            return _interfaceNetwork == ReachabilityNetwork.Lan;
        }
    }

    /// <summary>
    /// Gets a value indicating whether <see cref="ReachabilityNetwork.Wan"/>
    /// network is reachable.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public bool IsWan
    {
        get
        {
            ThrowIfNotReachable();
            return _interfaceNetwork == ReachabilityNetwork.Wan;
        }
    }

    /// <summary>
    /// Gets a value indicating whether <see cref="ReachabilityNetwork.WLan"/>
    /// network is reachable.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public bool IsWLan
    {
        get
        {
            ThrowIfNotReachable();
            return _interfaceNetwork == ReachabilityNetwork.WLan;
        }
    }

    /// <summary>
    /// Gets a value indicating whether <see cref="ReachabilityNetwork.WWan"/>
    /// network is reachable.
    /// </summary>
    /// <exception cref="InvalidOperationException">If <see cref="IsReachable"/>
    /// is <c>false</c>.</exception>
    [Diag.CallerArguments]
    public bool IsWWan
    {
        get
        {
            ThrowIfNotReachable();
            return _interfaceNetwork == ReachabilityNetwork.WWan;
        }
    }

    /// <summary>
    /// This guard is shared by every getter except IsReachable. IsReachable is read-only and set
    /// only in the constructors, so the outcome never changes for a given instance. The exception
    /// carries no message.
    /// </summary>
    private void ThrowIfNotReachable()
    {
        if (!IsReachable)
            throw new InvalidOperationException();
    }

    #region Equality and Comparison routines

    /// <inheritdoc />
    public override bool Equals(object? obj) =>
        Equatable.Equals<Reachability>(this, obj);

    /// <inheritdoc />
    public override int GetHashCode() =>
        Equatable.CombineHashCodes(new[] { IsReachable.GetHashCode(), _interfaceId.GetHashCode() });

    /// <inheritdoc />
    public bool Equals(Reachability? other) =>
        Equatable.Equals(this, other);

    /// <summary>
    /// Returns a value indicating whether the members of this instance are
    /// equal to the members of another instance.
    /// </summary>
    /// <param name="other">The instance to compare with.</param>
    public bool EqualsMembers([NotNull] Reachability other) =>
        CompareMembersTo(other) == 0;

    /// <inheritdoc />
    public int CompareTo(Reachability? other) =>
        Comparable.CompareTo(this, other);

    /// <summary>
    /// Compares the members of this instance with the members of another instance.
    /// </summary>
    /// <param name="other">The instance to compare with.</param>
    public int CompareMembersTo([NotNull] Reachability other) =>
        Comparable.Compare(IsReachable, other.IsReachable)
        ?? Comparable.Compare(_interfaceId, other._interfaceId)
        ?? 0;

    /// <summary>
    /// Returns a value indicating whether the left value is equal to the right value.
    /// </summary>
    [Diag.Trace]
    public static bool operator == (Reachability? left, Reachability? right) =>
        Equatable.Equals(left, right);

    /// <summary>
    /// Returns a value indicating whether the left value is not equal to the right value.
    /// </summary>
    [Diag.Trace]
    public static bool operator != (Reachability? left, Reachability? right) =>
        !(left == right);

    /// <summary>
    /// Returns a value indicating whether left value is less than the right value.
    /// </summary>
    /// <param name="left">The left value to compare.</param>
    /// <param name="right">The right value to compare.</param>
    /// <returns><see langword="true" /> if the left value is less than right;
    /// otherwise <see langword="false" />.</returns>
    [Diag.Trace]
    public static bool operator <(Reachability? left, Reachability? right) =>
        Comparable.LessThan(left, right);

    /// <summary>
    /// Returns a value indicating whether left value is greater than right value.
    /// </summary>
    /// <param name="left">The left value to compare.</param>
    /// <param name="right">The right value to compare.</param>
    /// <returns><see langword="true"/> if the left value is greater than
    /// right; otherwise <see langword="false"/>.</returns>
    [Diag.Trace]
    public static bool operator >(Reachability? left, Reachability? right) =>
        Comparable.GreaterThan(left, right);

    /// <summary>
    /// Returns a value indicating whether left value is less than or equal to
    /// the right value.
    /// </summary>
    /// <param name="left">The left value to compare.</param>
    /// <param name="right">The right value to compare.</param>
    /// <returns><see langword="true"/> if the left value is less than or equal
    /// to right; otherwise <see langword="false"/>.</returns>
    [Diag.Trace]
    public static bool operator <=(Reachability? left, Reachability? right) =>
        !(left > right);

    /// <summary>
    /// Returns a value indicating whether left value is greater than or equal to
    /// the right value.
    /// </summary>
    /// <param name="left">The left value to compare.</param>
    /// <param name="right">The right value to compare.</param>
    /// <returns><see langword="true"/> if left value is greater than or equal
    /// to right; otherwise <see langword="false"/>.</returns>
    [Diag.Trace]
    public static bool operator >=(Reachability? left, Reachability? right) =>
        !(left < right);

    #endregion
}
