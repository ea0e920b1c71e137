/*
 * Turns the text returned by CloudVision.CallAPI for an image into classified TexteBrute entries,
 * skipping the first returned element. PatternApply then tries to reduce them to three entries:
 * the first date, the text between it and the next numeric entry, and that numeric entry.
 */
using JALNETEC.Object;
using System.Collections.Generic;
using System.Linq;
using System;

namespace JALNETEC
{
    public class TexteExtractor
    {
        public List<TexteBrute> Result { get; set; }

        public TexteExtractor(string path)
        {
            Result = new List<TexteBrute>();
            var CloudVisionResult = CloudVision.CallAPI(path);
            if (CloudVisionResult != null)
            {
                for (int i = 1; i < CloudVisionResult.Count(); i++)
                {
                    Result.Add(new TexteBrute(CloudVisionResult[i]));
                }
            }
            PatternApply();
        }

        private void PatternApply()
        {
            if (Result != null)
            {
                try
                {
                    int? indexFirstDate = null;
                    int? indexLastNumeric = null;
                    if (Result.Exists(t => (t.Type == eTypeTexteBrute.Date)))
                    {
                        indexFirstDate = Result.FindIndex(t => (t.Type == eTypeTexteBrute.Date));
                        // Example: entries Facture, 12/03/2024, ABC, SARL, 4512, Total give
                        // indexFirstDate 1; the search from index 1 finds 4512 at relative index
                        // 3, shifted to 4, and the result becomes 12/03/2024, " ABC SARL", 4512.
                        if (Result.Skip(indexFirstDate.Value + 1).ToList().Exists(t => (t.Type == eTypeTexteBrute.Numerique)))
                        {
                            indexLastNumeric = Result.GetRange(indexFirstDate.Value, (Result.Count - indexFirstDate.Value))
                                .FindIndex(tb => (tb.Type == eTypeTexteBrute.Numerique));
                            if (indexLastNumeric != null && indexLastNumeric >= 0)
                            {
                                indexLastNumeric += indexFirstDate;

                                // Create a new list and add items based on the specified indices
                                List<TexteBrute> result = new List<TexteBrute>();
                                result.Add(Result[indexFirstDate.Value]);
                                var texte = new TexteBrute(eTypeTexteBrute.Texte);
                                for (int i = (indexFirstDate.Value + 1); i < indexLastNumeric; i++)
                                {
                                    // Texte starts null, so the joined text begins with a space,
                                    // and it stays null when the date and the numeric entry are
                                    // adjacent.
                                    texte.Texte += " " + Result[i].Texte;
                                }
                                result.Add(texte);
                                result.Add(Result[indexLastNumeric.Value]);
                                Result = result;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On any exception Result keeps its earlier value; without a date followed by
                    // a numeric entry it is also left unchanged.
                    Log.Save("Erreur TexteExtractor.PatternApply() : "+ex.Message);
                }
            }
        }
    }
}
