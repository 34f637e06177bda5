using System.Threading.Tasks;

using SolteLio.Drawing;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>
    /// The kind-specific part of a main-screen <see cref="ActionButton"/>: its look, its state and
    /// what a press does.
    /// </summary>
    public interface IActionButtonStrategy {
        ActionButton.Type ButtonType { get; }
        bool IsDisabled { get; }
        bool IsToggledOn { get; }
        NImage Image { get; }
        string Text { get; }
        NColor TextColor { get; }
        object Parameter { get; }

        Task OnPressed();
    }
}
