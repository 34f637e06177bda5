/*
 * Four strength levels with implicit values from TooShort at zero to Strong at three, in
 * declaration order.
 */
namespace SolteLio.Applications.Common.DataForms {
    using SolteLio.Applications.Forms.Resources;
    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public enum PasswordFieldStrengthType
    {
        TooShort,
        Weak,
        Fair,
        Strong
    }

}
