// Stands in for the Geodesy package's GeodeticCalculator: Vincenty's inverse and direct solutions on an ellipsoid.
using System;

namespace Geodesy
{
    public class GeodeticCalculator
    {
        private const double Tolerance = 1e-12;
        private const int MaxIterations = 200;
        private readonly Ellipsoid _ellipsoid;

        public GeodeticCalculator(Ellipsoid ellipsoid)
        {
            _ellipsoid = ellipsoid;
        }

        /// <summary>
        /// Distance and azimuths between two points. When the iteration does not converge (nearly
        /// antipodal points) the distance and azimuths are NaN.
        /// </summary>
        public GeodeticCurve CalculateGeodeticCurve(GlobalCoordinates start, GlobalCoordinates end)
        {
            double a = _ellipsoid.SemiMajorAxis, b = _ellipsoid.SemiMinorAxis, f = _ellipsoid.Flattening;
            var l = end.Longitude.Radians - start.Longitude.Radians;
            var u1 = Math.Atan((1 - f) * Math.Tan(start.Latitude.Radians));
            var u2 = Math.Atan((1 - f) * Math.Tan(end.Latitude.Radians));
            double sinU1 = Math.Sin(u1), cosU1 = Math.Cos(u1), sinU2 = Math.Sin(u2), cosU2 = Math.Cos(u2);
            double lambda = l, sinLambda, cosLambda, sinSigma, cosSigma, sigma, cosSqAlpha, cos2SigmaM;
            var iterations = 0;
            while (true)
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                sinSigma = Math.Sqrt(Sq(cosU2 * sinLambda) + Sq(cosU1 * sinU2 - sinU1 * cosU2 * cosLambda));
                if (sinSigma == 0)
                {
                    return new GeodeticCurve(0, new Angle(0));
                }
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                var sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cosSqAlpha = 1 - sinAlpha * sinAlpha;
                cos2SigmaM = cosSqAlpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cosSqAlpha : 0;
                var c = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
                var previous = lambda;
                lambda = l + (1 - c) * f * sinAlpha * (sigma + c * sinSigma * (cos2SigmaM + c * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                if (Math.Abs(lambda - previous) < Tolerance)
                {
                    break;
                }
                if (++iterations >= MaxIterations)
                {
                    return new GeodeticCurve(double.NaN, new Angle(double.NaN));
                }
            }
            var uSq = cosSqAlpha * (a * a - b * b) / (b * b);
            var bigA = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            var bigB = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            var deltaSigma = DeltaSigma(bigB, sinSigma, cosSigma, cos2SigmaM);
            var distance = b * bigA * (sigma - deltaSigma);
            var azimuth = Math.Atan2(cosU2 * sinLambda, cosU1 * sinU2 - sinU1 * cosU2 * cosLambda);
            return new GeodeticCurve(distance, new Angle(ToBearing(azimuth)));
        }

        /// <summary>
        /// The point reached from start after distance metres along the geodesic leaving at startBearing.
        /// </summary>
        public GlobalCoordinates CalculateEndingGlobalCoordinates(GlobalCoordinates start, Angle startBearing, double distance)
        {
            double a = _ellipsoid.SemiMajorAxis, b = _ellipsoid.SemiMinorAxis, f = _ellipsoid.Flattening;
            double alpha1 = startBearing.Radians, sinAlpha1 = Math.Sin(alpha1), cosAlpha1 = Math.Cos(alpha1);
            var u1 = Math.Atan((1 - f) * Math.Tan(start.Latitude.Radians));
            double sinU1 = Math.Sin(u1), cosU1 = Math.Cos(u1);
            var sigma1 = Math.Atan2(Math.Tan(u1), cosAlpha1);
            var sinAlpha = cosU1 * sinAlpha1;
            var cosSqAlpha = 1 - sinAlpha * sinAlpha;
            var uSq = cosSqAlpha * (a * a - b * b) / (b * b);
            var bigA = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            var bigB = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            var sigma = distance / (b * bigA);
            double sinSigma, cosSigma, cos2SigmaM;
            for (var i = 0; ; i++)
            {
                cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
                sinSigma = Math.Sin(sigma);
                cosSigma = Math.Cos(sigma);
                var previous = sigma;
                sigma = distance / (b * bigA) + DeltaSigma(bigB, sinSigma, cosSigma, cos2SigmaM);
                if (Math.Abs(sigma - previous) < Tolerance || i >= MaxIterations)
                {
                    break;
                }
            }
            sinSigma = Math.Sin(sigma);
            cosSigma = Math.Cos(sigma);
            cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
            var tmp = sinU1 * sinSigma - cosU1 * cosSigma * cosAlpha1;
            var latitude = Math.Atan2(sinU1 * cosSigma + cosU1 * sinSigma * cosAlpha1, (1 - f) * Math.Sqrt(sinAlpha * sinAlpha + tmp * tmp));
            var lambda = Math.Atan2(sinSigma * sinAlpha1, cosU1 * cosSigma - sinU1 * sinSigma * cosAlpha1);
            var c = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
            var l = lambda - (1 - c) * f * sinAlpha * (sigma + c * sinSigma * (cos2SigmaM + c * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
            var longitude = Angle.RadToDeg(start.Longitude.Radians + l);
            longitude = (longitude + 540) % 360 - 180;
            return new GlobalCoordinates(new Angle(Angle.RadToDeg(latitude)), new Angle(longitude));
        }

        private static double DeltaSigma(double bigB, double sinSigma, double cosSigma, double cos2SigmaM)
        {
            return bigB * sinSigma * (cos2SigmaM + bigB / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)
                - bigB / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
        }

        private static double ToBearing(double radians) => (Angle.RadToDeg(radians) + 360) % 360;

        private static double Sq(double value) => value * value;
    }
}
