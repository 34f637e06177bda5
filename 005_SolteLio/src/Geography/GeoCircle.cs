namespace SolteLio.Geography;

/// <summary>
///     Represents a circle on a map.
/// </summary>
public class GeoCircle : IEquatableEx<GeoCircle>
{
    #region Properties

    /// <summary>
    ///     Gets the center coordinates of this <see cref="GeoCircle" />.
    /// </summary>
    public GeoCoordinates2D Center { get; }

    /// <summary>
    ///     Gets the radius of this <see cref="GeoCircle" />.
    /// </summary>
    public Double Radius { get; }
    #endregion

    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="GeoCircle" /> class.
    /// </summary>
    /// <param name="center">The center coordinates of the <see cref="GeoCircle" />.</param>
    /// <param name="radius">The radius of the <see cref="GeoCircle" />.</param>
    public GeoCircle([NotNull] GeoCoordinates2D center, Double radius)
    {
        // The radius is not validated, so zero or a negative value is stored; with either,
        // IsInside never returns true.
        Center = center;
        Radius = radius;
    }

    /// <inheritdoc />
    public override bool Equals(Object obj) => Equatable.Equals<GeoCircle>(this, obj);

    /// <summary>
    /// Defers to Equatable.Equals, which ends in EqualsMembers for non-null instances of the same
    /// type.
    /// </summary>
    public bool Equals(GeoCircle other) => Equatable.Equals(this, other);

    /// <inheritdoc />
    public override int GetHashCode() => Center.GetHashCode();
    #endregion

    #region Operators

    /// <summary>
    /// Routed through Equatable.Equals so that null operands are compared without dereferencing
    /// them.
    /// </summary>
    public static bool operator ==(GeoCircle left, GeoCircle right) => Equatable.Equals(left, right);

    public static bool operator !=(GeoCircle left, GeoCircle right) => !(left == right);
    #endregion

    #region Methods

    /// <summary>
    ///     Determines whether the specified <paramref name="point" /> exists inside this <see cref="GeoCircle" /> instance.
    /// </summary>
    /// <param name="point">The <see cref="GeoCoordinates2D" /> point.</param>
    /// <returns>
    ///     <para>
    ///         <see langword="true" /> if the <paramref name="point" /> is inside this <see cref="GeoCircle" /> instance;
    ///         otherwise, <see langword="false" />.
    ///     </para>
    /// </returns>
    public Boolean IsInside([NotNull] GeoCoordinates2D point)
    {
        // The comparison is strict, so a point exactly on the circle edge counts as outside; the
        // radius must use the same unit that DistanceTo returns.
        return Center.DistanceTo(point) < Radius;
    }
    #endregion

    #region IEquatableMembers<T> Members

    /// <summary>
    /// Equality uses a radius tolerance, so GetHashCode leaves the radius out; radii of 100.0 and
    /// 100.0005 are equal and hash alike.
    /// </summary>
    public bool EqualsMembers([NotNull] GeoCircle other)
    {
        // A tolerance of 0.001 absorbs floating-point noise in radii; the centers are still
        // compared through GeoCoordinates2D.Equals.
        return Center.Equals(other.Center) && Radius.TolerantEquals(other.Radius, 0.001);
    }

    #endregion
}
