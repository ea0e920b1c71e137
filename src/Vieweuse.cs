/*
 * Holds the main window logic: pick a folder, analyse each image into a Photo shown on one grid
 * row, let the user correct client and date, add clients, then rename the files. Photos and grid
 * rows are kept in step, each Photo's Id being both its list index and its row index, and
 * PhotoSelectionnee and the event handlers rely on that. Client corrections are also saved as
 * text-to-name matches, so later analyses of the same text find the client directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALNETEC
{
    public partial class Vieweuse : Form
    {
        /// <summary>
        /// Compared after lower-casing, so .JPG is accepted too.
        /// </summary>
        private static readonly string[] Extensions = { ".jpg", ".jpeg", ".png" };

        internal List<Client> Clients { get; set; }
        internal List<Photo> Photos { get; set; } = new List<Photo>();

        public Vieweuse()
        {
            InitializeComponent();
            try
            {
                Clients = Client.ChargementClients();
            }
            catch (Exception ex)
            {
                // A failed load leaves an empty list so the window still opens.
                Clients = new List<Client>();
                MessageBox.Show("Erreur lors du chargement des clients : " + ex.Message);
            }
            AfficherClients();
        }

        private void AfficherClients()
        {
            comboBoxClient.Items.Clear();
            comboBoxClient.Items.AddRange(Clients.ToArray());
            // After the combo box is refilled, re-selects the client of the current photo.
            DataGridViewPhotos_SelectionChanged(this, EventArgs.Empty);
        }

        private void AfficherPhoto(Photo photo)
        {
            // The row index equals photo.Id, set in AnalyserDossier.
            var ligne = dataGridViewPhotos.Rows[photo.Id];
            ligne.SetValues(photo.OriginalName, photo.Client.Nom, photo.Date, photo.ModifiedName + photo.Extension);
            // The new-name cell takes the colour the date analysis gives for how sure it is.
            ligne.Cells[ColonneNouveauNom.Index].Style.ForeColor = photo.AnalyseDate.ExactitudeLevel;
        }

        internal void AnalyserDossier(string dossier)
        {
            // Clearing both together keeps the list and the rows aligned from zero.
            dataGridViewPhotos.Rows.Clear();
            Photos.Clear();
            var fichiers = Directory.GetFiles(dossier).Where(f => Extensions.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f);
            foreach (var fichier in fichiers)
            {
                try
                {
                    // Id is taken before Add, so the first photo gets 0, matching row 0. When the
                    // constructor throws, neither list nor grid grows and the next photo takes the
                    // same Id.
                    var photo = new Photo(fichier, Clients) { Id = Photos.Count };
                    Photos.Add(photo);
                    dataGridViewPhotos.Rows.Add();
                    AfficherPhoto(photo);
                }
                catch (Exception ex)
                {
                    Log.Save("Erreur lors de l'analyse de " + fichier + " : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Enregistre aussi la correction du texte lu vers le nom du client, pour les analyses
        /// suivantes. Donne le message d'erreur, ou null.
        /// </summary>
        internal string CorrigerClient(Photo photo, Client client)
        {
            photo.Client = client;
            AfficherPhoto(photo);
            if (photo.AnalyseSimilarite == null || String.IsNullOrWhiteSpace(photo.AnalyseSimilarite.TexteLu))
            {
                return null;
            }
            try
            {
                var matchs = File.Exists(Match.FilePath) ? Match.ChargementMatchs() : new List<Match>();
                // Any earlier correction for the same text is replaced, so each read text maps to
                // one name.
                matchs.RemoveAll(m => m.TesseractValue == photo.AnalyseSimilarite.TexteLu);
                matchs.Add(new Match(photo.AnalyseSimilarite.TexteLu, client.Nom));
                Match.SauvegarderMatchs(matchs);
                return null;
            }
            catch (Exception ex)
            {
                Log.Save("Erreur lors de la correction du client : " + ex.Message);
                return ex.Message;
            }
        }

        internal void CorrigerDate(Photo photo, string date)
        {
            photo.Date = date;
            AfficherPhoto(photo);
        }

        /// <summary>
        /// Donne le message d'erreur, ou null.
        /// </summary>
        internal string AjouterClient(string nom, int id)
        {
            if (String.IsNullOrWhiteSpace(nom))
            {
                return "Le nom du client est vide.";
            }
            // The client is added and shown before saving, so it stays usable in this session even
            // if the save fails.
            Clients.Add(new Client(nom, id));
            AfficherClients();
            try
            {
                Client.SauvegarderListeClients(Clients);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Donne les erreurs, une par photo qui n'a pas pu être renommée.
        /// </summary>
        internal List<string> Renommer()
        {
            var erreurs = new List<string>();
            foreach (var photo in Photos)
            {
                try
                {
                    var nouveauChemin = Path.Combine(photo.Directory, photo.ModifiedName + photo.Extension);
                    // File.Move throws when the target name already exists; that photo is reported
                    // and the loop goes on with the others.
                    File.Move(photo.Path, nouveauChemin);
                    photo.Path = nouveauChemin;
                    // The grid's first column then shows the new file name.
                    photo.OriginalName = Path.GetFileName(nouveauChemin);
                    AfficherPhoto(photo);
                }
                catch (Exception ex)
                {
                    Log.Save("Erreur lors du renommage de " + photo.Path + " : " + ex.Message);
                    erreurs.Add(photo.OriginalName + " : " + ex.Message);
                }
            }
            return erreurs;
        }

        private Photo PhotoSelectionnee
        {
            // Indexes Photos by row, which is valid only while rows and list stay aligned.
            get { return dataGridViewPhotos.CurrentRow == null ? null : Photos[dataGridViewPhotos.CurrentRow.Index]; }
        }

        private void ButtonDossier_Click(object sender, EventArgs e)
        {
            using (var dialogue = new FolderBrowserDialog())
            {
                if (dialogue.ShowDialog() == DialogResult.OK)
                {
                    // The analysis runs on the UI thread, so the window is busy until it ends.
                    Cursor = Cursors.WaitCursor;
                    AnalyserDossier(dialogue.SelectedPath);
                    Cursor = Cursors.Default;
                }
            }
        }

        private void DataGridViewPhotos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click.
            if (e.RowIndex >= 0)
            {
                new ImageForm(Photos[e.RowIndex].Path).ShowDialog();
            }
        }

        private void DataGridViewPhotos_SelectionChanged(object sender, EventArgs e)
        {
            if (PhotoSelectionnee != null)
            {
                // IndexOf gives -1 for a client not in the list, which clears the combo box.
                comboBoxClient.SelectedIndex = Clients.IndexOf(PhotoSelectionnee.Client);
            }
        }

        private void DataGridViewPhotos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the date column is editable, so the edited cell is the date; a cleared cell
            // gives null, which is passed on as empty.
            CorrigerDate(Photos[e.RowIndex], (string)dataGridViewPhotos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? "");
        }

        private void ComboBoxClient_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, so setting SelectedIndex in
            // code never records a correction.
            if (PhotoSelectionnee != null && comboBoxClient.SelectedItem is Client client)
            {
                Afficher(CorrigerClient(PhotoSelectionnee, client));
            }
        }

        private void ButtonAjouter_Click(object sender, EventArgs e)
        {
            // The id is checked before the name, so a bad id is reported first.
            if (!int.TryParse(textBoxId.Text, out int id))
            {
                Afficher("L'Id du client doit être un nombre entier.");
                return;
            }
            Afficher(AjouterClient(textBoxNom.Text, id));
        }

        private void ButtonRenommer_Click(object sender, EventArgs e)
        {
            var erreurs = Renommer();
            // One line per failed photo; nothing is shown when all were renamed.
            Afficher(erreurs.Count > 0 ? String.Join(Environment.NewLine, erreurs) : null);
        }

        private void Afficher(string erreur)
        {
            if (erreur != null)
            {
                MessageBox.Show(erreur);
            }
        }
    }
}
