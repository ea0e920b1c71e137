/*
 * Loads and saves a list of pairs that map an OCR-read string to its real value. The pairs live in
 * a fixed text file, one per line, with the two values joined by a multi-character delimiter. Both
 * methods use the same path and delimiter, so SauvegarderMatchs writes the format that
 * ChargementMatchs parses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JALNETEC
{
    public class Match
    {
        public string TesseractValue { get; set; }
        public string RealValue { get; set; }

        public Match() { }

        public Match(string tesseractValue, string realValue)
        {
            this.TesseractValue = tesseractValue;
            this.RealValue = realValue;
        }

        public static List<Match> ChargementMatchs()
        {
            List<Match> Matchs = new List<Match>();
            try
            {
                List<string> lignes = File.ReadAllLines(FilePath).ToList();

                foreach (string ligne in lignes)
                {
                    // Empty entries are kept, so "$/~/$X" gives an empty TesseractValue. A line
                    // without the delimiter yields one element, and element[1] then throws into
                    // the catch.
                    string[] element = ligne.Split(new string[] { delimiter }, StringSplitOptions.None);
                    Match match = new Match(element[0], element[1]);
                    Matchs.Add(match);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Erreur lors du chargement des matchs. Vérifier que le fichier existe et soit bien formatté");
                throw e;
            }
            return Matchs;
        }

        public static void SauvegarderMatchs(List<Match> Matchs)
        {
            try
            {
                // Passing false overwrites the file, so callers must pass the full list; any pair
                // left out is lost.
                using (StreamWriter writer = new StreamWriter(FilePath, false))
                {
                    foreach (Match match in Matchs)
                    {
                        string ligne = match.TesseractValue + delimiter + match.RealValue;
                        writer.WriteLine(ligne);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the inner message survives in the new exception.
                throw new Exception("Erreur lors de la sauvegarde des matchs : " + e.Message);
            }
        }

        public const string FilePath = "C:\\ProgramData\\JALNETEC\\MatchFile.txt";
        public const string delimiter = "$/~/$";
    }

}
