/*
 * Dates a photo by combining the EXIF capture date of the original file with the first date found
 * in its extracted text, and records how the date was obtained so that ExactitudeLevel can grade
 * it. The constructor does all the work: it reads EXIF first, then either compares it with the
 * text date or falls back to the text date.
 */
using ExifLib;
using System;
using System.Drawing;
using System.Linq;

namespace JALNETEC
{
    public class AnalyseDate
    {
        public DateTime? Date { get; set; }
        public bool DateExif { get; set; }
        public bool DateConfirmed { get; set; }
        public bool DateRead { get; set; }

        /// <summary>
        /// Green when EXIF and text agree, orange when only one source supplied the date, red
        /// otherwise; DateExif is only set when a text date also exists, so an EXIF date alone
        /// gives red.
        /// </summary>
        public Color ExactitudeLevel
        {
            get
            {
                if (DateConfirmed)
                {
                    return Color.DarkGreen;
                }
                else if (DateRead || DateExif)
                {
                    return Color.DarkOrange;
                }
                else
                {
                    return Color.DarkRed;
                }
            }
        }

        public AnalyseDate(string path, System.Collections.Generic.List<TexteBrute> texteBrutes)
        {
            Date = GetDateTakenFromImage(path);
            if (texteBrutes != null)
            {
                if (texteBrutes.Exists(t => (t.Type == eTypeTexteBrute.Date && !String.IsNullOrWhiteSpace(t.Texte))))
                {
                    var date = texteBrutes.First(t => (t.Type == eTypeTexteBrute.Date && !String.IsNullOrWhiteSpace(t.Texte))).Texte;
                    if (Date.HasValue)
                    {
                        DateExif = true;
                        // The "/" in this format is replaced by the current culture's date
                        // separator; on a match the flags are final, and on a mismatch Date keeps
                        // the EXIF value.
                        if (date == Date.Value.ToString("dd/MM/yyyy"))
                        {
                            DateConfirmed = true;
                            return;
                        }
                    }
                    else
                    {
                        Date = DateTime.ParseExact(date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        DateRead = true;
                    }
                }
            }
        }

        public DateTime? GetDateTakenFromImage(string path)
        {
            try
            {
                // Utilisez ExifLib pour accéder aux métadonnées EXIF
                using (var reader = new ExifReader(path))
                {
                    if (reader.GetTagValue(ExifTags.DateTimeOriginal, out DateTime dateTaken))
                    {
                        return dateTaken;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Save($"Erreur lors de la lecture des métadonnées EXIF : {ex}");
            }

            return null;
        }
    }
}
