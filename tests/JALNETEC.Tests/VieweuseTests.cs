/*
 * xUnit tests that drive the Vieweuse form and ImageForm against fixture files: loading clients,
 * turning a copied photo folder into grid rows, correcting a client or date, adding clients,
 * renaming files and closing an image window. Most tests first call Outils.PreparerFichiers so the
 * client and match files start from known contents. Each Vieweuse is disposed through using.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALNETEC.Tests
{
    public class VieweuseTests
    {
        /// <summary>
        /// Order matters: fixtures are prepared before the Vieweuse is built, since construction
        /// already loads the clients, and the photos are copied before AnalyserDossier reads the
        /// folder.
        /// </summary>
        private static Vieweuse OuvrirEtAnalyser(out string dossier)
        {
            Outils.PreparerFichiers();
            dossier = Outils.CopierPhotos();
            var vieweuse = new Vieweuse();
            vieweuse.AnalyserDossier(dossier);
            return vieweuse;
        }

        [Fact]
        public void OuvertureChargeLesClients()
        {
            Outils.PreparerFichiers();

            using (var vieweuse = new Vieweuse())
            {
                Assert.Equal(new[] { "DUPONT", "MARTIN" }, vieweuse.Clients.Select(c => c.Nom));
            }
        }

        [Fact]
        public void DossierAnalyseUneLigneParPhoto()
        {
            using (var vieweuse = OuvrirEtAnalyser(out _))
            {
                var lignes = vieweuse.dataGridViewPhotos.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[vieweuse.ColonneNouveauNom.Index]).ToList();

                Assert.Equal(new[] { "DUPONT-12032024.jpg", "MARTIN-01010001.png" }, lignes.Select(c => (string)c.Value));
                // Colours pair with names by index: the first row is expected dark green and the
                // second dark red.
                Assert.Equal(new[] { Color.DarkGreen, Color.DarkRed }, lignes.Select(c => c.Style.ForeColor));
            }
        }

        [Fact]
        public void DoubleClicSurLImageFermeLaFenetre()
        {
            var fenetre = new ImageForm(Outils.Donnee("dupont.jpg"));
            fenetre.Show();
            var image = (PictureBox)fenetre.Controls[0];
            Assert.NotNull(image.Image);

            // OnDoubleClick is protected on Control, so reflection raises the PictureBox's
            // DoubleClick without user input; the form must then be disposed.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(image, new object[] { EventArgs.Empty });

            Assert.True(fenetre.IsDisposed);
        }

        [Fact]
        public void ClientCorrigeEstRetrouveALAnalyseSuivante()
        {
            using (var vieweuse = OuvrirEtAnalyser(out _))
            {
                var photo = vieweuse.Photos[1];

                // A null result means the correction succeeded.
                Assert.Null(vieweuse.CorrigerClient(photo, vieweuse.Clients[0]));

                Assert.Equal("DUPONT-01010001.png", (string)vieweuse.dataGridViewPhotos.Rows[1].Cells[vieweuse.ColonneNouveauNom.Index].Value);
                // The correction is stored as one line joining the old and new client names with
                // the $/~/$ separator.
                Assert.Equal(new[] { "MARTIN$/~/$DUPONT" }, File.ReadAllLines(Match.FilePath));
                // A fresh Photo on the same path redoes detection, proving the stored match is
                // used.
                Assert.Equal("DUPONT", new Photo(photo.Path, vieweuse.Clients).Client.Nom);
            }
        }

        [Fact]
        public void DateCorrigeeDonneLeNom()
        {
            using (var vieweuse = OuvrirEtAnalyser(out _))
            {
                vieweuse.CorrigerDate(vieweuse.Photos[1], "07022023");

                Assert.Equal("MARTIN-07022023.png", (string)vieweuse.dataGridViewPhotos.Rows[1].Cells[vieweuse.ColonneNouveauNom.Index].Value);
            }
        }

        [Fact]
        public void ClientAjouteEstEnregistreEtUnNomVideRefuse()
        {
            Outils.PreparerFichiers();
            using (var vieweuse = new Vieweuse())
            {
                Assert.Null(vieweuse.AjouterClient("DURAND", 3));
                // A whitespace-only name is refused with a non-null result and is never written.
                Assert.NotNull(vieweuse.AjouterClient(" ", 4));

                // The new client is appended after the existing lines, with its number after $//$.
                Assert.Equal(new[] { "DUPONT$//$42", "MARTIN$//$7", "DURAND$//$3" }, File.ReadAllLines(Client.ClientsPath));
                Assert.Equal(3, vieweuse.Clients.Count);
            }
        }

        [Fact]
        public void RenommerDonneAuxFichiersLeNomPropose()
        {
            using (var vieweuse = OuvrirEtAnalyser(out var dossier))
            {
                // An empty result means every file was renamed.
                Assert.Empty(vieweuse.Renommer());

                Assert.Equal(new[] { "DUPONT-12032024.jpg", "MARTIN-01010001.png" }, Directory.GetFiles(dossier).Select(Path.GetFileName).OrderBy(f => f));
            }
        }
    }
}
