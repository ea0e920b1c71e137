/*
 * Picks the client a photo belongs to from the texts read on it. Word entries are joined, then
 * replaced by a stored correction recorded for exactly that text. Every client name is then scored
 * by normalized edit distance, and the best score at or above the threshold wins. Failing that,
 * the first number read is tried as a client id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALNETEC.AnalyseImage
{
    public class AnalyseSimilarite
    {
        /// <summary>
        /// For a five-letter name, one wrong letter scores 1 - 1/5 = 0.8 and passes; for a
        /// four-letter name, it scores 0.75 and fails.
        /// </summary>
        public const double SimilariteMinimale = 0.8;

        public Client Client { get; set; }
        /// <summary>
        /// Les entrées Texte jointes : le nom du client tel qu'il est écrit sur la photo.
        /// </summary>
        public string TexteLu { get; set; }

        /// <summary>
        /// Le client au nom le plus proche du texte lu (corrigé par les matchs enregistrés), sinon
        /// celui dont l'Id est le premier nombre lu, sinon null.
        /// </summary>
        public AnalyseSimilarite(List<TexteBrute> texteBrutes, List<Client> clients)
        {
            // Trim drops the leading space an entry can carry, so " DPT" can equal a stored
            // correction for "DPT".
            TexteLu = String.Join(" ", texteBrutes.Where(t => t.Type == eTypeTexteBrute.Texte).Select(t => t.Texte)).Trim();

            var texte = TexteLu;
            try
            {
                var match = Match.ChargementMatchs().FirstOrDefault(m => m.TesseractValue == texte);
                if (match != null)
                {
                    texte = match.RealValue;
                }
            }
            catch (Exception ex)
            {
                // A failure to load the corrections is only logged; matching continues on the text
                // as read.
                Log.Save("Erreur AnalyseSimilarite, chargement des matchs : " + ex.Message);
            }

            // Case is ignored, and on equal scores the earlier client in the list wins. Example:
            // DUP0NT against DUPONT is one substitution over six letters, scoring 0.83.
            Client = clients
                .Select(c => new { Client = c, Similarite = Similarite(c.Nom.ToUpper(), texte.ToUpper()) })
                .Where(c => c.Similarite >= SimilariteMinimale)
                .OrderByDescending(c => c.Similarite)
                .Select(c => c.Client)
                .FirstOrDefault();

            var numerique = texteBrutes.FirstOrDefault(t => t.Type == eTypeTexteBrute.Numerique);
            if (Client == null && numerique != null)
            {
                try
                {
                    var id = numerique.TexteInt;
                    Client = clients.FirstOrDefault(c => c.Id == id);
                }
                catch (Exception ex)
                {
                    // An unreadable number is logged and Client stays null.
                    Log.Save("Erreur AnalyseSimilarite, Id illisible : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// 1 - distance de Levenshtein / longueur du plus long.
        /// </summary>
        private static double Similarite(string a, string b)
        {
            // Avoids 0/0 below; with only one side empty, the distance equals the other's length
            // and the score is 0.
            if (a.Length == 0 && b.Length == 0)
            {
                return 1;
            }
            var distances = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++)
            {
                distances[i, 0] = i;
            }
            for (int j = 0; j <= b.Length; j++)
            {
                distances[0, j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    int cout = a[i - 1] == b[j - 1] ? 0 : 1;
                    distances[i, j] = Math.Min(Math.Min(distances[i - 1, j] + 1, distances[i, j - 1] + 1), distances[i - 1, j - 1] + cout);
                }
            }
            return 1 - (double)distances[a.Length, b.Length] / Math.Max(a.Length, b.Length);
        }
    }
}
