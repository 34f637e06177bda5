#pragma warning disable 1591
namespace SolteLio.Applications.SafeZoneApp {
    public partial class Resource {
        public partial class Style {
            private Style() {
            }
        }
        // Ids of the app's resources that 012's data form reads through this class (values as in 012's Resource).
        public partial class Drawable {
            public const int validation_success = 2131230760;
            public const int validation_error = 2131230761;
            private Drawable() {
            }
        }
        public partial class String {
            public const int should_be_a_valid_mobile_phone_number = 2131756025;
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
