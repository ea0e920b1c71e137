/*
 * Checks how TexteBrute classifies a raw string and rewrites it.
 */
using Xunit;

namespace JALNETEC.Tests
{
    public class TexteBruteTests
    {
        /// <summary>
        /// Dates with / or . become dd/MM/yyyy with a four-digit year, 24 to 2024 and 99 to 1999.
        /// 31/02 is no real date and stays text, and 111199 counts as a number.
        /// </summary>
        [Theory]
        [InlineData("1/2/24", eTypeTexteBrute.Date, "01/02/2024")]
        [InlineData("12.03.99", eTypeTexteBrute.Date, "12/03/1999")]
        [InlineData("31/02/2024", eTypeTexteBrute.Texte, "31/02/2024")]
        [InlineData("42", eTypeTexteBrute.Numerique, "42")]
        [InlineData("111199", eTypeTexteBrute.Numerique, "111199")]
        [InlineData("DUPONT", eTypeTexteBrute.Texte, "DUPONT")]
        public void TypeEtTexte(string entree, eTypeTexteBrute type, string texte)
        {
            var texteBrute = new TexteBrute(entree);

            Assert.Equal(type, texteBrute.Type);
            Assert.Equal(texte, texteBrute.Texte);
        }
    }
}
