using System.Windows.Forms;

namespace JALNETEC
{
    public partial class Vieweuse : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanelHaut = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDossier = new System.Windows.Forms.Button();
            this.buttonRenommer = new System.Windows.Forms.Button();
            this.dataGridViewPhotos = new System.Windows.Forms.DataGridView();
            this.ColonneFichier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColonneClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColonneDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColonneNouveauNom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanelBas = new System.Windows.Forms.FlowLayoutPanel();
            this.labelClient = new System.Windows.Forms.Label();
            this.comboBoxClient = new System.Windows.Forms.ComboBox();
            this.labelNom = new System.Windows.Forms.Label();
            this.textBoxNom = new System.Windows.Forms.TextBox();
            this.labelId = new System.Windows.Forms.Label();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.buttonAjouter = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhotos)).BeginInit();
            this.flowLayoutPanelHaut.SuspendLayout();
            this.flowLayoutPanelBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelHaut
            // 
            this.flowLayoutPanelHaut.AutoSize = true;
            this.flowLayoutPanelHaut.Controls.Add(this.buttonDossier);
            this.flowLayoutPanelHaut.Controls.Add(this.buttonRenommer);
            this.flowLayoutPanelHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelHaut.Name = "flowLayoutPanelHaut";
            // 
            // buttonDossier
            // 
            this.buttonDossier.AutoSize = true;
            this.buttonDossier.Name = "buttonDossier";
            this.buttonDossier.Text = "Choisir un dossier";
            this.buttonDossier.Click += new System.EventHandler(this.ButtonDossier_Click);
            // 
            // buttonRenommer
            // 
            this.buttonRenommer.AutoSize = true;
            this.buttonRenommer.Name = "buttonRenommer";
            this.buttonRenommer.Text = "Renommer";
            this.buttonRenommer.Click += new System.EventHandler(this.ButtonRenommer_Click);
            // 
            // dataGridViewPhotos
            // 
            this.dataGridViewPhotos.AllowUserToAddRows = false;
            this.dataGridViewPhotos.AllowUserToDeleteRows = false;
            this.dataGridViewPhotos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPhotos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColonneFichier,
            this.ColonneClient,
            this.ColonneDate,
            this.ColonneNouveauNom});
            this.dataGridViewPhotos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPhotos.MultiSelect = false;
            this.dataGridViewPhotos.Name = "dataGridViewPhotos";
            this.dataGridViewPhotos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPhotos_CellDoubleClick);
            this.dataGridViewPhotos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPhotos_CellEndEdit);
            this.dataGridViewPhotos.SelectionChanged += new System.EventHandler(this.DataGridViewPhotos_SelectionChanged);
            // 
            // ColonneFichier
            // 
            this.ColonneFichier.HeaderText = "Fichier";
            this.ColonneFichier.Name = "ColonneFichier";
            this.ColonneFichier.ReadOnly = true;
            // 
            // ColonneClient
            // 
            this.ColonneClient.HeaderText = "Client";
            this.ColonneClient.Name = "ColonneClient";
            this.ColonneClient.ReadOnly = true;
            // 
            // ColonneDate
            // 
            this.ColonneDate.HeaderText = "Date (ddMMyyyy)";
            this.ColonneDate.Name = "ColonneDate";
            // 
            // ColonneNouveauNom
            // 
            this.ColonneNouveauNom.HeaderText = "Nouveau nom";
            this.ColonneNouveauNom.Name = "ColonneNouveauNom";
            this.ColonneNouveauNom.ReadOnly = true;
            // 
            // flowLayoutPanelBas
            // 
            this.flowLayoutPanelBas.AutoSize = true;
            this.flowLayoutPanelBas.Controls.Add(this.labelClient);
            this.flowLayoutPanelBas.Controls.Add(this.comboBoxClient);
            this.flowLayoutPanelBas.Controls.Add(this.labelNom);
            this.flowLayoutPanelBas.Controls.Add(this.textBoxNom);
            this.flowLayoutPanelBas.Controls.Add(this.labelId);
            this.flowLayoutPanelBas.Controls.Add(this.textBoxId);
            this.flowLayoutPanelBas.Controls.Add(this.buttonAjouter);
            this.flowLayoutPanelBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelBas.Name = "flowLayoutPanelBas";
            // 
            // labelClient
            // 
            this.labelClient.AutoSize = true;
            this.labelClient.Name = "labelClient";
            this.labelClient.Text = "Client de la photo :";
            // 
            // comboBoxClient
            // 
            this.comboBoxClient.DisplayMember = "Nom";
            this.comboBoxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClient.Name = "comboBoxClient";
            this.comboBoxClient.Size = new System.Drawing.Size(200, 24);
            this.comboBoxClient.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxClient_SelectionChangeCommitted);
            // 
            // labelNom
            // 
            this.labelNom.AutoSize = true;
            this.labelNom.Name = "labelNom";
            this.labelNom.Text = "Nouveau client :";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.Size = new System.Drawing.Size(200, 22);
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Name = "labelId";
            this.labelId.Text = "Id :";
            // 
            // textBoxId
            // 
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(80, 22);
            // 
            // buttonAjouter
            // 
            this.buttonAjouter.AutoSize = true;
            this.buttonAjouter.Name = "buttonAjouter";
            this.buttonAjouter.Text = "Ajouter";
            this.buttonAjouter.Click += new System.EventHandler(this.ButtonAjouter_Click);
            // 
            // Vieweuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dataGridViewPhotos);
            this.Controls.Add(this.flowLayoutPanelHaut);
            this.Controls.Add(this.flowLayoutPanelBas);
            this.Name = "Vieweuse";
            this.Text = "JALNETEC";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhotos)).EndInit();
            this.flowLayoutPanelHaut.ResumeLayout(false);
            this.flowLayoutPanelHaut.PerformLayout();
            this.flowLayoutPanelBas.ResumeLayout(false);
            this.flowLayoutPanelBas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHaut;
        private System.Windows.Forms.Button buttonDossier;
        private System.Windows.Forms.Button buttonRenommer;
        internal System.Windows.Forms.DataGridView dataGridViewPhotos;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColonneFichier;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColonneClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColonneDate;
        internal System.Windows.Forms.DataGridViewTextBoxColumn ColonneNouveauNom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBas;
        private System.Windows.Forms.Label labelClient;
        private System.Windows.Forms.ComboBox comboBoxClient;
        private System.Windows.Forms.Label labelNom;
        private System.Windows.Forms.TextBox textBoxNom;
        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.Button buttonAjouter;
    }
}
