/*
 * Runs OCR on an image when constructed and stores a reduced result in Result.
 * ExtractTextBruteFromImage returns the whole trimmed page text, or null on failure.
 * ExtractTexteFromImage then keeps only the line between the first two line breaks.
 */
using System;
using Tesseract;

namespace JALNETEC
{
    public class Tesseract
    {
        public string Result { get; set; }

        public Tesseract(string path)
        {
            Result = this.ExtractTexteFromImage(path);
        }

        private string ExtractTexteFromImage(string path)
        {
           string text = this.ExtractTextBruteFromImage(path);

            // Null from a failed OCR run is passed through unchanged.
            if (string.IsNullOrEmpty(text)) { return text; }

            int firstLineBreakIndex = text.IndexOf('\n');
            if (firstLineBreakIndex == -1) {  return text; }

            int secondLineBreakIndex = text.IndexOf('\n', firstLineBreakIndex + 1);
            // With fewer than two line breaks, the whole text is kept instead of a single line.
            if (secondLineBreakIndex == -1) { return text; }

            // For "Title\nABC 12 \nEnd", the breaks are at 5 and 13, so the substring starts at 6
            // with length 7 and trims to "ABC 12".
            return text.Substring(firstLineBreakIndex + 1, secondLineBreakIndex - firstLineBreakIndex - 1).Trim();
        }

        private string ExtractTextBruteFromImage(string path)
        {
            try
            {
                // Each call builds a new engine, loading "eng" data from the relative "tessdata"
                // folder.
                using (var ocrEngine = new TesseractEngine(DataPath, Language, EngineMode.Default))
                using (var img = Pix.LoadFromFile(path))
                {
                    using (var page = ocrEngine.Process(img))
                    {
                        return page.GetText().Trim();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Erreur lors de l'extraction du texte : {e}");
            }

            return null;
        }
        public const string DataPath = "tessdata";
        public const string Language = "eng";
    }
}
