// Remplaçant (stand-in) du paquet ExifLib, qui n'est pas servi ici : seuls les membres appelés par
// src/AnalyseDate.cs et src/Exif.cs, la lecture EXIF étant confiée au paquet MetadataExtractor.
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExifLib
{
    public enum ExifTags
    {
        DateTimeOriginal = ExifDirectoryBase.TagDateTimeOriginal
    }

    public class ExifReader : IDisposable
    {
        private readonly IReadOnlyList<Directory> repertoires;

        /// <summary>
        /// Lève une exception pour un fichier absent ou illisible.
        /// </summary>
        public ExifReader(string path)
        {
            repertoires = ImageMetadataReader.ReadMetadata(path);
        }

        /// <summary>
        /// Faux quand l'étiquette est absente.
        /// </summary>
        public bool GetTagValue(ExifTags tag, out DateTime result)
        {
            foreach (var repertoire in repertoires.OfType<ExifDirectoryBase>())
            {
                if (repertoire.TryGetDateTime((int)tag, out result))
                {
                    return true;
                }
            }
            result = default(DateTime);
            return false;
        }

        public void Dispose()
        {
        }
    }
}
