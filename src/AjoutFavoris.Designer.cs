namespace Redim_Picture
{
    partial class AjoutFavoris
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AjoutFavoris));
            this.textBoxNomFavoris = new System.Windows.Forms.TextBox();
            this.labelNomFavoris = new System.Windows.Forms.Label();
            this.buttonAjouterFavoris = new System.Windows.Forms.Button();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.groupBoxDimension = new System.Windows.Forms.GroupBox();
            this.textBoxHauteur = new System.Windows.Forms.TextBox();
            this.textBoxLargeur = new System.Windows.Forms.TextBox();
            this.labelHauteur = new System.Windows.Forms.Label();
            this.labelLargeur = new System.Windows.Forms.Label();
            this.groupBoxDimension.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxNomFavoris
            // 
            this.textBoxNomFavoris.AccessibleDescription = null;
            this.textBoxNomFavoris.AccessibleName = null;
            resources.ApplyResources(this.textBoxNomFavoris, "textBoxNomFavoris");
            this.textBoxNomFavoris.BackgroundImage = null;
            this.textBoxNomFavoris.Font = null;
            this.textBoxNomFavoris.Name = "textBoxNomFavoris";
            // 
            // labelNomFavoris
            // 
            this.labelNomFavoris.AccessibleDescription = null;
            this.labelNomFavoris.AccessibleName = null;
            resources.ApplyResources(this.labelNomFavoris, "labelNomFavoris");
            this.labelNomFavoris.Font = null;
            this.labelNomFavoris.Name = "labelNomFavoris";
            // 
            // buttonAjouterFavoris
            // 
            this.buttonAjouterFavoris.AccessibleDescription = null;
            this.buttonAjouterFavoris.AccessibleName = null;
            resources.ApplyResources(this.buttonAjouterFavoris, "buttonAjouterFavoris");
            this.buttonAjouterFavoris.BackgroundImage = null;
            this.buttonAjouterFavoris.Font = null;
            this.buttonAjouterFavoris.Name = "buttonAjouterFavoris";
            this.buttonAjouterFavoris.UseVisualStyleBackColor = true;
            this.buttonAjouterFavoris.Click += new System.EventHandler(this.buttonAjouterFavoris_Click);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.AccessibleDescription = null;
            this.buttonAnnuler.AccessibleName = null;
            resources.ApplyResources(this.buttonAnnuler, "buttonAnnuler");
            this.buttonAnnuler.BackgroundImage = null;
            this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuler.Font = null;
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            // 
            // groupBoxDimension
            // 
            this.groupBoxDimension.AccessibleDescription = null;
            this.groupBoxDimension.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDimension, "groupBoxDimension");
            this.groupBoxDimension.BackgroundImage = null;
            this.groupBoxDimension.Controls.Add(this.textBoxHauteur);
            this.groupBoxDimension.Controls.Add(this.textBoxLargeur);
            this.groupBoxDimension.Controls.Add(this.labelHauteur);
            this.groupBoxDimension.Controls.Add(this.labelLargeur);
            this.groupBoxDimension.Font = null;
            this.groupBoxDimension.Name = "groupBoxDimension";
            this.groupBoxDimension.TabStop = false;
            // 
            // textBoxHauteur
            // 
            this.textBoxHauteur.AccessibleDescription = null;
            this.textBoxHauteur.AccessibleName = null;
            resources.ApplyResources(this.textBoxHauteur, "textBoxHauteur");
            this.textBoxHauteur.BackgroundImage = null;
            this.textBoxHauteur.Font = null;
            this.textBoxHauteur.Name = "textBoxHauteur";
            // 
            // textBoxLargeur
            // 
            this.textBoxLargeur.AccessibleDescription = null;
            this.textBoxLargeur.AccessibleName = null;
            resources.ApplyResources(this.textBoxLargeur, "textBoxLargeur");
            this.textBoxLargeur.BackgroundImage = null;
            this.textBoxLargeur.Font = null;
            this.textBoxLargeur.Name = "textBoxLargeur";
            // 
            // labelHauteur
            // 
            this.labelHauteur.AccessibleDescription = null;
            this.labelHauteur.AccessibleName = null;
            resources.ApplyResources(this.labelHauteur, "labelHauteur");
            this.labelHauteur.Font = null;
            this.labelHauteur.Name = "labelHauteur";
            // 
            // labelLargeur
            // 
            this.labelLargeur.AccessibleDescription = null;
            this.labelLargeur.AccessibleName = null;
            resources.ApplyResources(this.labelLargeur, "labelLargeur");
            this.labelLargeur.Font = null;
            this.labelLargeur.Name = "labelLargeur";
            // 
            // AjoutFavoris
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxDimension);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.buttonAjouterFavoris);
            this.Controls.Add(this.labelNomFavoris);
            this.Controls.Add(this.textBoxNomFavoris);
            this.Font = null;
            this.MaximizeBox = false;
            this.Name = "AjoutFavoris";
            this.Load += new System.EventHandler(this.AjoutFavoris_Load);
            this.groupBoxDimension.ResumeLayout(false);
            this.groupBoxDimension.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxNomFavoris;
        private System.Windows.Forms.Label labelNomFavoris;
        private System.Windows.Forms.Button buttonAjouterFavoris;
        private System.Windows.Forms.Button buttonAnnuler;
        private System.Windows.Forms.GroupBox groupBoxDimension;
        private System.Windows.Forms.Label labelLargeur;
        private System.Windows.Forms.Label labelHauteur;
        private System.Windows.Forms.TextBox textBoxHauteur;
        private System.Windows.Forms.TextBox textBoxLargeur;
    }
}
