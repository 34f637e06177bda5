/*
 * Defines a platform-neutral ARGB color and image model. SystemColor wraps System.Drawing.Color
 * and builds colors from RGBA bytes or 0–1 floats, from hue/saturation/brightness, or from a gray
 * level. Every conversion ends in the byte FromRgba overload. Image types carry either nothing or
 * a file name, and the bundled serializer rejects both directions with NotSupportedException.
 */
using PostSharp.Patterns.Contracts;
using SolteLio.Threading.Tasks;
using System;

namespace SolteLio.Drawing
{
    [CancelAsync]
    public abstract class NColor
    {
        /// <summary>
        /// Channel values are bytes (0–255), so every float factory below scales its inputs by 255
        /// before reaching these.
        /// </summary>
        public abstract byte Alpha { get; }
        public abstract byte Blue2 { get; }
        public abstract byte Green2 { get; }
        public abstract byte Red2 { get; }

        /// <summary>
        /// The float overload takes alpha on a 0–1 scale; the byte overload takes it on 0–255.
        /// </summary>
        public abstract NColor WithAlpha(float alpha);
        public abstract NColor WithAlpha(byte alpha);
    }

    [CancelAsync]
    public abstract class NImage
    {
    }

    [CancelAsync]
    public class NImageWithMetadata : NImage
    {
        public NImageWithMetadata(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }

    [CancelAsync]
    public sealed class SystemColor : NColor
    {
        /// <summary>
        /// Shared instances created once in the static constructor, so callers can compare or reuse
        /// them without allocating.
        /// </summary>
        public static readonly NColor Black;
        public static readonly NColor Blue;
        public static readonly NColor Clear;
        public static readonly NColor Green;
        public static readonly NColor Orange;
        public static readonly NColor Red;
        public static readonly NColor White;

        static SystemColor()
        {
            Black = new SystemColor(System.Drawing.Color.Black);
            Blue = new SystemColor(System.Drawing.Color.Blue);
            Clear = new SystemColor(System.Drawing.Color.Transparent);
            Green = new SystemColor(System.Drawing.Color.Green);
            Orange = new SystemColor(System.Drawing.Color.Orange);
            Red = new SystemColor(System.Drawing.Color.Red);
            White = new SystemColor(System.Drawing.Color.White);
        }

        public static NColor FromHsba(float hue, float saturation, float brightness, float alpha)
        {
            return FromHsba(hue, saturation, brightness, (byte)(alpha * 255f));
        }

        /// <summary>
        /// Hue is in degrees and picks one of six 60° sectors; saturation and brightness are 0–1.
        /// For example, hue 90, saturation 1, brightness 1 gives sector 1 and f = 0.5. That makes c
        /// = 255, l = 0 and m = 127 (127.5 truncated), so the result is RGB (127, 255, 0).
        /// </summary>
        public static NColor FromHsba(float hue, float saturation, float brightness, byte alpha)
        {
            // The % 6 folds 360° back to sector 0, but a negative hue leaves a negative remainder
            // and falls through to the default case.
            var h2 = (int)Math.Floor(hue / 60f) % 6;
            // f is the position inside the sector (0–1), which drives the rising channel n and the
            // falling channel m.
            var f = hue / 60f - Math.Floor(hue / 60f);
            var c = (byte)(brightness * 255);
            var l = (byte)(brightness * 255f * (1f - saturation));
            var m = (byte)(brightness * 255d * (1d - f * saturation));
            var n = (byte)(brightness * 255d * (1d - (1d - f) * saturation));

            switch (h2)
            {
                case 0:
                    return FromRgba(c, n, l, alpha);

                case 1:
                    return FromRgba(m, c, l, alpha);

                case 2:
                    return FromRgba(l, c, n, alpha);

                case 3:
                    return FromRgba(l, m, c, alpha);

                case 4:
                    return FromRgba(n, l, c, alpha);

                default:
                    return FromRgba(c, l, m, alpha);
            }
        }

        public static NColor FromRgba(float red, float green, float blue, float alpha)
        {
            // Each float is multiplied by 255 and truncated by the byte cast, so 0.5 becomes 127
            // rather than 128.
            return FromRgba((byte)(red * 255f), (byte)(green * 255f), (byte)(blue * 255f), (byte)(alpha * 255f));
        }

        public static NColor FromRgba(byte red, byte green, byte blue, float alpha)
        {
            return new SystemColor(System.Drawing.Color.FromArgb((byte)(alpha * 255f), red, green, blue));
        }

        public static NColor FromRgba(byte red, byte green, byte blue, byte alpha)
        {
            return new SystemColor(System.Drawing.Color.FromArgb(alpha, red, green, blue));
        }

        /// <summary>
        /// With saturation 0, l, m and n all equal c, so every channel is white × 255; for example,
        /// 0.5 gives gray (127, 127, 127).
        /// </summary>
        public static NColor FromWhiteAlpha(float white, byte alpha)
        {
            return FromHsba(0f, 0f, white, alpha);
        }

        public static NColor FromWhiteAlpha(float white, float alpha)
        {
            return FromHsba(0f, 0f, white, alpha);
        }

        public SystemColor([NotNull] System.Drawing.Color color)
        {
            Color = color;
        }

        public override byte Alpha
        {
            get { return Color.A; }
        }

        public override byte Blue2
        {
            get { return Color.B; }
        }

        public System.Drawing.Color Color { get; }

        public override byte Green2
        {
            get { return Color.G; }
        }

        public override byte Red2
        {
            get { return Color.R; }
        }

        public override NColor WithAlpha(float alpha)
        {
            // Builds a new color from this one's RGB channels and leaves this instance unchanged.
            return FromRgba(Red2, Green2, Blue2, (byte)(alpha * 255f));
        }

        public override NColor WithAlpha(byte alpha)
        {
            return FromRgba(Red2, Green2, Blue2, alpha);
        }
    }

    [CancelAsync]
    public sealed class UnsupportedImage : NImage
    {
        public UnsupportedImage()
        {
        }
    }

    [CancelAsync]
    public class UnsupportedImageSerializer : INImageSerializer
    {
        /// <summary>
        /// Stateless shared instance; every call on it throws.
        /// </summary>
        public static readonly UnsupportedImageSerializer Default = new UnsupportedImageSerializer();

        public byte[] GetBytes([NotNull] NImage value)
        {
            throw new NotSupportedException();
        }

        public NImage GetImage([NotNull] byte[] value)
        {
            throw new NotSupportedException();
        }
    }
}
