/*
 * Maps fixed keys to the wording of each vendor's templates, French for Impedance and English for
 * EvsavelCorp; unknown keys and other vendors get the key back unchanged.
 */
using TelvoRix.Dto;

namespace TelvoRix.Language
{
    public static class I18n
    {
        /// <summary>
        /// The keys are the words and, cents and no plus the Maintenance names as ToString gives
        /// them, so a Maintenance member not listed passes through under its own name.
        /// </summary>
        public static string Word(Vendor vendor, string value)
        {
            switch (vendor)
            {
                case Vendor.Impedance: return ImpWord(value);
                case Vendor.EvsavelCorp: return EvsavelWord(value);
            }
            return value;
        }

        /// <summary>
        /// French wording; a key added here but not to EvsavelWord makes that vendor fall back to
        /// the key itself.
        /// </summary>
        private static string ImpWord(string value)
        {
            switch (value)
            {
                case "and":
                    return "et";
                case "cents":
                    return "centimes";
                case "no":
                    return "non";
                case "Unknown":
                    return "Inconnu";
                case "Front":
                    return "Avant";
                case "Rear":
                    return "Arrière";
                case "FrontAndRear":
                    return "Avant et arrière";
                default:
                    return value;
            }
        }

        /// <summary>
        /// English wording for the EvsavelCorp templates; only "FrontAndRear" is reworded, the
        /// other cases return their key.
        /// </summary>
        private static string EvsavelWord(string value)
        {
            switch (value)
            {
                case "and":
                    return "and";
                case "cents":
                    return "cents";
                case "no":
                    return "no";
                case "Unknown":
                    return "Unknown";
                case "Front":
                    return "Front";
                case "Rear":
                    return "Rear";
                case "FrontAndRear":
                    return "Front and rear";
                default:
                    return value;
            }
        }
    }
}
