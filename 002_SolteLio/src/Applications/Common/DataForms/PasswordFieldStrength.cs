/*
 * Scores a password into a PasswordFieldStrengthType and decides whether that strength is enough,
 * using only its length and character classes.
 */
using System.Linq;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    public class PasswordFieldStrength
    {
        public const string InvalidPasswordMessage =
            "Use a stronger password - consider a phrase, upper/lower case letters, numbers or symbols";

        public static PasswordFieldStrengthType Get(string password)
        {
            if (password == null)
            {
                return PasswordFieldStrengthType.TooShort;
            }

            // Null, or fewer than 8 characters, is TooShort before any scoring.
            if (password.Length < 8)
            {
                return PasswordFieldStrengthType.TooShort;
            }

            // Score starts at 1 and gains a point each for length 10+, length 12+, an upper case
            // letter, a lower case letter, a digit and any non-letter-or-digit, up to 7;
            // "Password1" has 9 characters and gains upper, lower and digit for 4, which is Fair.
            var v = 1;

            if (password.Length >= 10)
            {
                v++;
            }

            if (password.Length >= 12)
            {
                v++;
            }

            if (password.Any(char.IsUpper))
            {
                v++;
            }

            if (password.Any(char.IsLower))
            {
                v++;
            }

            if (password.Any(char.IsDigit))
            {
                v++;
            }

            if (password.All(char.IsLetterOrDigit) == false)
            {
                v++;
            }

            if (v <= 3)
            {
                return PasswordFieldStrengthType.Weak;
            }

            if (v <= 5)
            {
                return PasswordFieldStrengthType.Fair;
            }

            return PasswordFieldStrengthType.Strong;
        }

        public static bool IsSufficient(PasswordFieldStrengthType type)
        {
            // Relies on enum order: any strength declared after Weak counts as sufficient.
            return type > PasswordFieldStrengthType.Weak;
        }

        public static bool IsSufficient(string password)
        {
            return IsSufficient(Get(password));
        }
    }
}
