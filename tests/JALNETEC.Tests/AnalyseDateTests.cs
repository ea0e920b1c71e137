/*
 * Checks the date and colour AnalyseDate derives from a photo file and the texts read on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace JALNETEC.Tests
{
    public class AnalyseDateTests
    {
        /// <summary>
        /// With dupont.jpg, the date stays 12032024 even when another date is read, and only the
        /// colour changes to orange. martin.png takes the read date in orange, and with none it
        /// gives no date and red.
        /// </summary>
        [Theory]
        [InlineData("dupont.jpg", "12/03/2024", "12032024", "DarkGreen")]
        [InlineData("dupont.jpg", "01/01/2020", "12032024", "DarkOrange")]
        [InlineData("martin.png", "01/01/2020", "01012020", "DarkOrange")]
        [InlineData("martin.png", null, null, "DarkRed")]
        public void DateEtExactitude(string photo, string dateLue, string date, string couleur)
        {
            var texteBrutes = new List<TexteBrute> { new TexteBrute("DUPONT") };
            if (dateLue != null)
            {
                texteBrutes.Add(new TexteBrute(dateLue));
            }

            var analyse = new AnalyseDate(Outils.Donnee(photo), texteBrutes);

            Assert.Equal(date, analyse.Date?.ToString("ddMMyyyy"));
            Assert.Equal(Color.FromName(couleur), analyse.ExactitudeLevel);
        }

        [Fact]
        public void DateVidePasseeALaSuivante()
        {
            // An entry typed Date but built from the type alone comes first; the test expects it
            // to be skipped.
            var texteBrutes = new List<TexteBrute> { new TexteBrute(eTypeTexteBrute.Date), new TexteBrute("01/01/2020") };

            var analyse = new AnalyseDate(Outils.Donnee("martin.png"), texteBrutes);

            Assert.Equal("01012020", analyse.Date?.ToString("ddMMyyyy"));
        }
    }
}
