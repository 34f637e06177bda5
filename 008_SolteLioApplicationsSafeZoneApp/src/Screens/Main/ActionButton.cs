/*
 * Wraps an IActionButtonStrategy in a view model, so one button class can present different
 * behaviours. Every displayed property and the press handler are forwarded unchanged to the
 * strategy given at construction.
 */
using System;
using System.Threading.Tasks;

using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    public class ActionButton : ViewModel {
        private readonly IActionButtonStrategy _strategy;

        /// <summary>
        /// A null strategy throws here, so every forwarding member below can use _strategy without
        /// checking it.
        /// </summary>
        public ActionButton([NotNull] IActionButtonStrategy strategy) {
            _strategy = strategy ?? throw new ArgumentNullException(nameof(strategy));
        }


        public bool IsDisabled => _strategy.IsDisabled;
        public bool IsToggledOn => _strategy.IsToggledOn;
        public NImage Image => _strategy.Image;
        public string Text => _strategy.Text;
        public NColor TextColor => _strategy.TextColor;
        public Type ButtonType => _strategy.ButtonType;
        public object? Parameter => _strategy.Parameter;

        public async Task OnPressed() {
            await _strategy.OnPressed();
        }


        /// <summary>
        /// The factory's string parsing never yields Unknown, because it maps unrecognised strings
        /// to Torch instead.
        /// </summary>
        public enum Type {
            Unknown = 0,
            Torch = 1,
            TipReporting = 2,
            TipReportingPreselectedCategory = 3,
            Buses = 4,
            Info = 5
        }
    }
}
