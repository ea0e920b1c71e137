using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALNETEC
{
    public partial class ImageForm : Form
    {
        public ImageForm(string imagePath)
        {
            InitializeComponent();
            DisplayImage(imagePath);
            pictureBoxImage.DoubleClick += PictureBoxImage_DoubleClick;
        }

        private void DisplayImage(string imagePath)
        {
            try
            {
                // Une copie est affichée : Image.FromFile garde le fichier ouvert tant que l'image existe.
                using (Image image = Image.FromFile(imagePath))
                {
                    pictureBoxImage.Image = new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de l'affichage de l'image : " + ex.Message);
            }
        }
        /// <summary>
        /// Double-clicking the picture closes this window.
        /// </summary>
        private void PictureBoxImage_DoubleClick(object sender, EventArgs e)
        {
            // Handle the double-click event here
            // For example, close the form
            this.Close();
        }
    }
}
