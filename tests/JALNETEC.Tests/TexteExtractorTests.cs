/*
 * Checks the typed entries extracted from sample photos, and the null result when the text service
 * cannot be reached.
 */
using JALNETEC.Object;
using System;
using System.Linq;
using Xunit;

namespace JALNETEC.Tests
{
    public class TexteExtractorTests
    {
        [Fact]
        public void DateTexteEtNombreDeLaPhoto()
        {
            var extracteur = new TexteExtractor(Outils.Donnee("dupont.jpg"));

            // The order is date, words, number; the word entry keeps its leading space.
            Assert.Equal(new[] { "Date:12/03/2024", "Texte: DUPONT", "Numerique:42" }, extracteur.Result.Select(t => t.Type + ":" + t.Texte));
        }

        [Fact]
        public void SansDateLesMotsRestentTels()
        {
            var extracteur = new TexteExtractor(Outils.Donnee("martin.png"));

            Assert.Equal(new[] { "Texte:MARTIN", "Numerique:7" }, extracteur.Result.Select(t => t.Type + ":" + t.Texte));
        }

        [Fact]
        public void ServiceInjoignableDonneNull()
        {
            var url = Environment.GetEnvironmentVariable(CloudVision.VariableUrl);
            // Port 1 on loopback is expected to have no listener, so the call fails and CallAPI
            // returns null.
            Environment.SetEnvironmentVariable(CloudVision.VariableUrl, "http://127.0.0.1:1/v1/images:annotate");
            try
            {
                Assert.Null(CloudVision.CallAPI(Outils.Donnee("dupont.jpg")));
            }
            finally
            {
                // Restores the previous value, removing the variable if it was unset, so later
                // tests reach the usual address.
                Environment.SetEnvironmentVariable(CloudVision.VariableUrl, url);
            }
        }
    }
}
