using System.IO;
using System;

namespace JALNETEC
{
    public class Log
    {
        public const string FilePath = "C:\\ProgramData\\JALNETEC\\LogFile.txt";

        /// <summary>
        /// Never throws: a write failure is only echoed to the console, so callers can log from
        /// inside their own catch blocks. Each call opens, appends one line and closes the file.
        /// </summary>
        public static void Save(string message)
        {
            try
            {
                // Obtient la date et l'heure actuelles
                string logMessage = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {message}";

                // Utilise StreamWriter pour écrire dans le fichier
                using (StreamWriter writer = new StreamWriter(FilePath, append: true))
                {
                    writer.WriteLine(logMessage);
                }
            }
            catch (Exception ex)
            {
                // Gere les erreurs d'écriture dans le fichier, par exemple, si le fichier ne peut pas être ouvert ou écrit
                Console.WriteLine("Erreur lors de l'écriture dans le fichier de log : " + ex.Message);
            }
        }
    }
}
