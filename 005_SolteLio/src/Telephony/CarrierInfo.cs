using System;

namespace SolteLio.Telephony;

/// <summary>
///     The mobile carrier a device is on, as the platform reports it. The platform sets
///     <see cref="CurrentFunction" /> and <see cref="HomeFunction" />; without a platform both give
///     <see langword="null" />.
/// </summary>
public sealed class CarrierInfo
{
    #region Properties

    public static CarrierInfo? Current => CurrentFunction();

    [NotNull]
    public static Func<CarrierInfo?> CurrentFunction { get; set; } = () => null;

    public static CarrierInfo? Home => HomeFunction();

    [NotNull]
    public static Func<CarrierInfo?> HomeFunction { get; set; } = () => null;

    #endregion

    #region Constructors

    /// <summary>
    ///     The mobile country and network codes are null when the platform gave no usable
    ///     operator code.
    /// </summary>
    public CarrierInfo(String operatorName, String isoCountryCode, String? mobileCountryCode, String? mobileNetworkCode)
    {
        OperatorName = operatorName;
        IsoCountryCode = isoCountryCode;
        MobileCountryCode = mobileCountryCode;
        MobileNetworkCode = mobileNetworkCode;
    }

    #endregion

    #region Properties

    public String IsoCountryCode { get; }

    public String? MobileCountryCode { get; }

    public String? MobileNetworkCode { get; }

    public String OperatorName { get; }

    #endregion
}
