using PostSharp.Patterns.Model;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    /// <summary>
    /// Service that you use to access native color resources.
    /// </summary>
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface INativeColorService : IService {

        /// <summary>
        /// Gets the black native color.
        /// </summary>
        NColor Black { get; }

        /// <summary>
        /// Gets the blue native color.
        /// </summary>
        NColor Blue { get; }

        /// <summary>
        /// Gets the clear native color.
        /// </summary>
        NColor Clear { get; }

        /// <summary>
        /// Gets the green native color.
        /// </summary>
        NColor Green { get; }

        /// <summary>
        /// Gets the orange native color.
        /// </summary>
        NColor Orange { get; }

        /// <summary>
        /// Gets the red native color.
        /// </summary>
        NColor Red { get; }

        /// <summary>
        /// Gets the white native color.
        /// </summary>
        NColor White { get; }

        /// <summary>
        /// Creates a native color from the specified red, green, blue, and alpha values.
        /// </summary>
        /// <param name="red">The red value of the native color, from 0 to 255.</param>
        /// <param name="green">The green value of the native color, from 0 to 255.</param>
        /// <param name="blue">The blue value of the native color, from 0 to 255.</param>
        /// <param name="alpha">The alpha value of the native color, from 0 to 255.</param>
        /// <returns>A native color with the specified red, green, blue and alpha values.</returns>
        NColor FromRgba(byte red, byte green, byte blue, byte alpha);

        /// <summary>
        /// Creates a native color from the specified red, green, blue, and alpha values.
        /// </summary>
        /// <param name="red">The red value of the native color.</param>
        /// <param name="green">The green value of the native color.</param>
        /// <param name="blue">The blue value of the native color.</param>
        /// <param name="alpha">The alpha value of the native color.</param>
        /// <returns>A native color with the specified red, green, blue and alpha values.</returns>
        NColor FromRgba(byte red, byte green, byte blue, float alpha);

        /// <summary>
        /// Creates a native color from the specified white and alpha values.
        /// </summary>
        /// <param name="white">The white value of the native color.</param>
        /// <param name="alpha">The alpha value of the native color, from 0 to 255.</param>
        /// <returns>A native white color with the specified alpha value.</returns>
        NColor FromWhiteAlpha(float white, byte alpha);

        /// <summary>
        /// Creates a native color from the specified white and alpha values.
        /// </summary>
        /// <param name="white">The white value of the native color.</param>
        /// <param name="alpha">The alpha value of the native color.</param>
        /// <returns>A native white color with the specified alpha value.</returns>
        NColor FromWhiteAlpha(float white, float alpha);
    }
}
