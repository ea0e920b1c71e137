/*
 * Builds the record for one image: it makes a resized temporary copy, runs text extraction on that
 * copy, dates the photo from the original file and the text, and picks a client from the text.
 * ModifiedName then combines the client name and the ddMMyyyy date, so a client named ABC with a
 * date of 25/12/2023 gives ABC-25122023. Everything happens in the constructor, which deletes the
 * temporary copy at the end.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace JALNETEC
{
    public class Photo
    {
        public int Id { get; set; }
        public TexteExtractor TexteExtractor { get; set; }
        public AnalyseDate AnalyseDate { get; set; }
        public AnalyseImage.AnalyseSimilarite AnalyseSimilarite { get; set; }
        public string Path { get; set; }
        public string Directory { get; set; }
        public string OriginalName { get; set; }
        public string Extension { get; set; }
        public string ModifiedName { get { return Client.Nom + "-" + Date; } }
        public Client Client { get; set; }
        public string Date { get; set; }

        public Photo(string path, List<Client> Clients)
        {
            Path = path;
            Directory = System.IO.Path.GetDirectoryName(path);
            OriginalName = System.IO.Path.GetFileName(path);
            Extension = System.IO.Path.GetExtension(path);

            // Copié dans temp le fichier + compression poids image
            var pathTmp = ResizeAndCopyImage(path);

            TexteExtractor = new TexteExtractor(pathTmp);
            // The original path is passed here, not the temporary copy, so EXIF metadata is read
            // from the source file.
            AnalyseDate = new AnalyseDate(path, TexteExtractor.Result);

            // Date
            if (AnalyseDate != null)
            {
                if (AnalyseDate.Date != null)
                {
                    Date = AnalyseDate.Date.Value.ToString("ddMMyyyy");
                }
                else
                {
                    // With no date found the string is 01010001, the ddMMyyyy form of
                    // DateTime.MinValue.
                    Date = DateTime.MinValue.ToString("ddMMyyyy");
                }
            }
            else
            {
                Date = DateTime.MinValue.ToString("ddMMyyyy");
            }

            if (TexteExtractor.Result != null && TexteExtractor.Result.Count > 0)
            {
                // Client
                AnalyseSimilarite = new AnalyseImage.AnalyseSimilarite(TexteExtractor.Result, Clients);
                if (AnalyseSimilarite.Client != null && !String.IsNullOrWhiteSpace(AnalyseSimilarite.Client.Nom))
                {
                    Client = AnalyseSimilarite.Client;
                }
                else
                {
                    // Both placeholder clients carry Id -1, and since Client equality is by Id
                    // they compare equal to each other.
                    Client = new Client("Client non trouvé".ToUpper(), -1);
                }
            }
            else
            {
                Client = new Client("Texte non trouvé".ToUpper(), -1);
            }

            // Suppression du fichier copié dans temp
            DeleteTempImage(pathTmp);
        }

        /// <summary>
        /// Stretches the image to exactly 800 by 600 pixels whatever its aspect ratio, saves it
        /// under the original file name in a tmp folder inside the system temp directory, and
        /// returns that path.
        /// </summary>
        public static string ResizeAndCopyImage(string imagePath)
        {
            // Crée un dossier temporaire si nécessaire.
            string tempFolderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmp");
            if (!System.IO.Directory.Exists(tempFolderPath))
            {
                System.IO.Directory.CreateDirectory(tempFolderPath);
            }

            // Charge l'image depuis le chemin spécifié.
            using (Image originalImage = Image.FromFile(imagePath))
            {
                // Crée une nouvelle instance de l'image redimensionnée avec la taille souhaitée.
                using (Bitmap resizedImage = new Bitmap(originalImage, new Size(800, 600)))
                {
                    // Enregistre l'image redimensionnée dans le dossier temporaire.
                    string resizedImagePath = System.IO.Path.Combine(tempFolderPath, System.IO.Path.GetFileName(imagePath));
                    resizedImage.Save(resizedImagePath);
                    return resizedImagePath;
                }
            }
        }

        public static void DeleteTempImage(string tmpImagePath)
        {
            if (File.Exists(tmpImagePath))
            {
                File.Delete(tmpImagePath);
            }
            else
            {
                // A missing temporary file is only logged, not treated as an error.
                Log.Save("Le fichier n'existe pas : " + tmpImagePath);
            }
        }
    }
}
