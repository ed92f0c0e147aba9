/*
 * A dialog that collects a name, width and height and appends them as a new row in profil.xml. The
 * constructor picks the UI culture, the Load handler fills the captions from that culture's
 * resources, and the add button checks the input before saving. Setting DialogResult to OK tells
 * the caller that a row was written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace Redim_Picture
{
    // This form allows the user to add a new favoris
    public partial class AjoutFavoris : Form
    {
        private CultureInfo FrenchCulture = new CultureInfo("fr");
        private CultureInfo EnglishCulture = new CultureInfo("en");
        /// <summary>
        /// Assigned only in AjoutFavoris_Load, so the warning messages in the click handler rely on
        /// the form having loaded first.
        /// </summary>
        ResourceManager RM = null;

        // Constructor setting the UI language from the user's culture
        public AjoutFavoris()
        {
            // Only the first two letters count: "fr-CA" gives French, while "de-DE" falls back to
            // English.
            if (Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2) == "fr")
            {
                Thread.CurrentThread.CurrentUICulture = FrenchCulture;
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = EnglishCulture;
            }
            // The culture is set before InitializeComponent so that ApplyResources loads the
            // localized layout.
            InitializeComponent();
        }

        // Constructor with the dimensions already filled in
        public AjoutFavoris(decimal hauteur, decimal largeur)
        {
            // This overload leaves the thread's UI culture as it is. A decimal such as 600.5
            // becomes "600.5", which the Int32 parse on click rejects.
            InitializeComponent();
            this.textBoxHauteur.Text = hauteur.ToString();
            this.textBoxLargeur.Text = largeur.ToString();
        }

        // Set text of index in the language of the user
        private void AjoutFavoris_Load(object sender, EventArgs e)
        {
            RM = new System.Resources.ResourceManager("Redim_Picture.AjoutFavoris", Assembly.GetExecutingAssembly());
            this.Text = RM.GetString("MainTitle");
            this.labelNomFavoris.Text = RM.GetString("labelNomFavoris");
            this.groupBoxDimension.Text = RM.GetString("groupBoxDimension");
            this.labelLargeur.Text = RM.GetString("labelLargeur");
            this.labelHauteur.Text = RM.GetString("labelHauteur");
            this.buttonAjouterFavoris.Text = RM.GetString("buttonAjouterFavoris");
            this.buttonAnnuler.Text = RM.GetString("buttonAnnuler");
        }

        // Check if entries are correct and create new profil in profil.xml file
        private void buttonAjouterFavoris_Click(object sender, EventArgs e)
        {
            int hauteur, largeur;
            // Both fields must parse as whole Int32 numbers, or the user sees the number warning.
            if (Int32.TryParse(this.textBoxLargeur.Text, out largeur) && Int32.TryParse(this.textBoxHauteur.Text, out hauteur))
            {
                if (this.textBoxNomFavoris.Text.Length > 0)
                {
                    ProfilDS profilDS = new ProfilDS();
                    // Loading the existing rows first keeps them, since WriteXml rewrites the
                    // whole file.
                    if (File.Exists("./profil.xml"))
                    {
                        profilDS.ReadXml("./profil.xml");
                    }
                    ProfilDS.ProfilRow profil = profilDS.Profil.NewProfilRow();
                    profil.Nom_profil = this.textBoxNomFavoris.Text;
                    profil.Largeur = largeur;
                    profil.Hauteur = hauteur;
                    profilDS.Profil.Rows.Add(profil);
                    // The relative path resolves against the current working directory.
                    profilDS.WriteXml("./profil.xml");
                    // Setting DialogResult closes the modal dialog.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(RM.GetString("enterName"), RM.GetString("MainTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(RM.GetString("enterNumber"), RM.GetString("MainTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
