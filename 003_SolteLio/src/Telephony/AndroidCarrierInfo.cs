namespace SolteLio.Telephony
{
    /// <summary>
    /// Android specific carrier information methods.
    /// </summary>
    public static class AndroidCarrierInfo
    {
        /// <summary>
        /// Gets current carrier information.
        /// </summary>
        public static CarrierInfo? Current
        {
            // Returns null when the telephony service is missing, any of the three values is
            // empty, or Android refuses access, so callers never see a partly filled carrier.
            get
            {
                try
                {
                    if (Android.App.Application.Context.GetSystemService(Android.Content.Context.TelephonyService) is not Android.Telephony.TelephonyManager telephonyManager)
                    {
                        return null;
                    }
                    var operatorName = telephonyManager.NetworkOperatorName;
                    var countryIso = telephonyManager.NetworkCountryIso;
                    var mccMnc = telephonyManager.NetworkOperator;
                    
                    // All three fields must be present; a device without service or in airplane
                    // mode often reports empty strings here.
                    if (string.IsNullOrEmpty(operatorName) || string.IsNullOrEmpty(countryIso) || string.IsNullOrEmpty(mccMnc))
                    {
                        return null;
                    }

                    string? mcc = null;
                    string? mnc = null;

                    // The operator code is three MCC digits followed by two or three MNC digits,
                    // e.g. "310260" gives MCC "310" and MNC "260". Any other length leaves both
                    // null instead of guessing a split.
                    if (mccMnc.Length == 5 || mccMnc.Length == 6)
                    {
                        mcc = mccMnc[0..3];
                        mnc = mccMnc[3..];
                    }

                    return new CarrierInfo(operatorName, countryIso, mcc, mnc);
                }
                catch (Java.Lang.SecurityException)
                {
                    // The documentation is conflicting as to when this exception may be thrown.
                    // So this is to silence it just in case.
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets home carrier information.
        /// </summary>
        public static CarrierInfo? Home
        {
            // Same rules as Current but reads the SIM's issuing carrier, which differs from
            // Current while roaming.
            get
            {
                try
                {
                    if (Android.App.Application.Context.GetSystemService(Android.Content.Context.TelephonyService) is not Android.Telephony.TelephonyManager telephonyManager)
                    {
                        return null;
                    }
                    
                    var operatorName = telephonyManager.SimOperatorName;
                    var countryIso = telephonyManager.SimCountryIso;
                    var mccMnc = telephonyManager.SimOperator;

                    if (string.IsNullOrEmpty(operatorName) || string.IsNullOrEmpty(countryIso) || string.IsNullOrEmpty(mccMnc))
                    {
                        return null;
                    }

                    string? mcc = null;
                    string? mnc = null;

                    // Same split as Current: "23415" gives MCC "234" and MNC "15".
                    if (mccMnc.Length == 5 || mccMnc.Length == 6)
                    {
                        mcc = mccMnc[0..3];
                        mnc = mccMnc[3..];
                    }

                    return new CarrierInfo(operatorName, countryIso, mcc, mnc);
                }
                catch (Java.Lang.SecurityException)
                {
                    // The documentation is conflicting as to when this exception may be thrown.
                    // So this is to silence it just in case.
                    return null;
                }
            }
        }
    }
}
