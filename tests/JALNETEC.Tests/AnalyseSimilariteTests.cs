/*
 * Checks client matching by name, by number and through a stored correction.
 */
using JALNETEC.AnalyseImage;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace JALNETEC.Tests
{
    public class AnalyseSimilariteTests
    {
        private static readonly List<Client> Clients = new List<Client> { new Client("DUPONT", 42), new Client("MARTIN", 7) };

        /// <summary>
        /// Upper-cased, dup0nt is one letter off DUPONT. XYZ matches no name, so the number
        /// decides: 7 is MARTIN's id, 5 is nobody's, and 123456789012 exceeds int range.
        /// </summary>
        [Theory]
        [InlineData(" DUPONT", "99", "DUPONT")]
        [InlineData(" dup0nt", "99", "DUPONT")]
        [InlineData(" XYZ", "7", "MARTIN")]
        [InlineData(" XYZ", "5", null)]
        [InlineData(" XYZ", "123456789012", null)]
        public void ClientTrouve(string texte, string nombre, string client)
        {
            // Ensures no stored correction can change the read text.
            File.Delete(Match.FilePath);

            var analyse = new AnalyseSimilarite(new List<TexteBrute> { new TexteBrute(texte), new TexteBrute(nombre) }, Clients);

            Assert.Equal(client, analyse.Client?.Nom);
        }

        [Fact]
        public void LaCorrectionEnregistreeEstAppliquee()
        {
            Match.SauvegarderMatchs(new List<Match> { new Match("DPT", "MARTIN") });

            // The number 5 matches no id, so only the correction from DPT to MARTIN can give this
            // client.
            var analyse = new AnalyseSimilarite(new List<TexteBrute> { new TexteBrute(" DPT"), new TexteBrute("5") }, Clients);

            Assert.Equal("MARTIN", analyse.Client.Nom);
        }
    }
}
