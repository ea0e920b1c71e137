using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace JALNETEC
{
    public class TexteBrute
    {
        public string Texte { get; set; }
        public int TexteInt
        {
            get
            {
                // Throws for any Texte that is not an integer fitting in int, including long runs
                // of digits typed Numerique.
                return int.Parse(Texte);
            }
        }
        public eTypeTexteBrute Type { get; set; }

        public TexteBrute(string Input)
        {
            // The date test runs first and, on success, replaces Input with the normalised
            // dd/MM/yyyy form, so Texte holds that form rather than the raw text.
            if(IsValidDate(ref Input))
            {
                Type = eTypeTexteBrute.Date;
            }
            else if (IsNumeric(Input))
            {
                Type = eTypeTexteBrute.Numerique;
            }
            else
            {
                Type = eTypeTexteBrute.Texte;
            }
            Texte = Input;
        }

        public TexteBrute(eTypeTexteBrute type)
        {
            Type = type;
        }

        private static bool IsValidDate(ref string dateStr)
        {
            // Définissez une expression régulière pour vérifier le format des dates
            string pattern = @"^(?<day>\d{1,2})(?<sep>\D)?(?<month>\d{1,2})(\k<sep>)(?<year>\d{2}(\d{2})?)$";

            // Vérifiez si la chaîne de caractères correspond au format attendu
            System.Text.RegularExpressions.Match match = Regex.Match(dateStr, pattern);

            if (match.Success)
            {
                // Analysez les composantes de la date
                int day = int.Parse(match.Groups["day"].Value);
                int month = int.Parse(match.Groups["month"].Value);
                int year = int.Parse(match.Groups["year"].Value);

                // Gérez les années à deux chiffres en utilisant une règle configurable
                if (year < 100)
                {
                    // Vous pouvez ajuster cette logique en fonction de votre besoin
                    year += (year > 50) ? 1900 : 2000;
                }

                // Reconstituez la date en utilisant le format unifié "JJ/MM/AAAA"
                var modifiedDate = $"{day.ToString("D2")}/{month.ToString("D2")}/{year.ToString("D4")}";

                // Utilisez l'analyse pour vérifier si la date est valide
                string dateFormat = "dd/MM/yyyy"; // Format de date souhaité
                // Rejects impossible days such as 31/02 after reformatting; dateStr is overwritten
                // only on success.
                bool success = DateTime.TryParseExact(modifiedDate, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);

                if(success)
                {
                    dateStr = modifiedDate;
                }

                return success; // La date peut être analysée avec succès
            }

            return false; // La chaîne de caractères ne correspond pas au format de date attendu
        }

        private static bool IsNumeric(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false; // La chaîne est vide ou null, donc elle ne peut pas être numérique
            }

            // Vérifiez si chaque caractère de la chaîne est un chiffre
            return input.All(char.IsDigit);
        }
    }

}
