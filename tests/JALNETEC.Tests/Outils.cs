using System;
using System.IO;
using Xunit;

// Les fichiers de données ont des noms fixes dans le dossier de travail : pas de tests en parallèle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALNETEC.Tests
{
    internal static class Outils
    {
        public static string Donnee(string nom)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Donnees", nom);
        }

        /// <summary>
        /// Écrit la liste de clients DUPONT (42) et MARTIN (7), sans matchs enregistrés.
        /// </summary>
        public static void PreparerFichiers()
        {
            File.WriteAllLines(Client.ClientsPath, new[] { "DUPONT$//$42", "MARTIN$//$7" });
            File.Delete(Match.FilePath);
        }

        public static string CopierPhotos()
        {
            var dossier = Path.Combine(Path.GetTempPath(), "jalnetec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            foreach (var nom in new[] { "dupont.jpg", "martin.png" })
            {
                File.Copy(Donnee(nom), Path.Combine(dossier, nom));
            }
            return dossier;
        }
    }
}
