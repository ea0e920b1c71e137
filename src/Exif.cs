/*
 * Reads an image's original capture date from its EXIF metadata once, at construction, and stores
 * it in Date. Date stays null when the tag is missing or reading fails.
 */
using ExifLib;
using System;

namespace JALNETEC
{
    public class Exif
    {
        public DateTime? Date { get; set; }

        public Exif(string path)
        {
            Date = GetDateTakenFromImage(path);
        }

        public DateTime? GetDateTakenFromImage(string path)
        {
            try
            {
                using (var reader = new ExifReader(path))
                {
                    // Only the DateTimeOriginal tag is read, so an image without it falls through
                    // to null.
                    if (reader.GetTagValue(ExifTags.DateTimeOriginal, out DateTime datePhotoTaken))
                    {
                        return datePhotoTaken;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Erreur lors de la lecture des métadonnées EXIF : {e}");
            }

            return null;
        }
    }

}
