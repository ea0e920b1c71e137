/*
 * Checks that the client and correction files are written and read back, and that a bad line makes
 * loading fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace JALNETEC.Tests
{
    public class FichiersTests
    {
        [Fact]
        public void ClientsEnregistresPuisRecharges()
        {
            Client.SauvegarderListeClients(new List<Client> { new Client("DUPONT", 42), new Client("MARTIN", 7) });

            var clients = Client.ChargementClients();

            // Order and values survive the round trip.
            Assert.Equal(new[] { "DUPONT:42", "MARTIN:7" }, clients.Select(c => c.Nom + ":" + c.Id));
        }

        [Fact]
        public void MatchsEnregistresPuisRecharges()
        {
            Match.SauvegarderMatchs(new List<Match> { new Match("DPT", "MARTIN") });

            var matchs = Match.ChargementMatchs();

            Assert.Equal(new[] { "DPT:MARTIN" }, matchs.Select(m => m.TesseractValue + ":" + m.RealValue));
        }

        [Fact]
        public void UneLigneMalFormeeArreteLeChargement()
        {
            // Clients use the $//$ separator and corrections use $/~/$. Each second line is
            // malformed: a non-numeric id, and a line without a separator.
            File.WriteAllLines(Client.ClientsPath, new[] { "DUPONT$//$42", "MARTIN$//$sept" });
            File.WriteAllLines(Match.FilePath, new[] { "DPT$/~/$MARTIN", "DPT" });

            // The whole load throws rather than skipping the bad line.
            Assert.ThrowsAny<Exception>(() => Client.ChargementClients());
            Assert.ThrowsAny<Exception>(() => Match.ChargementMatchs());
        }
    }
}
