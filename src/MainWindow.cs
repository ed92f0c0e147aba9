/*
 * Resizes a single picture and saves it in a chosen format, with the window's texts in French or
 * English. Opening a picture decodes it into monImage, shows it, and fills in the width and height
 * boxes and the height/width ratio. While proportions are kept, one box drives the other through
 * their ValueChanged handlers, and buttonSwitch picks which one drives. Saved size presets live in
 * profil.xml in the working directory; each favorites handler re-reads that file into a new
 * ProfilDS and rebinds the list. Saving draws monImage into a new bitmap of the target size
 * through FixedSize, then writes it with the encoder for the selected format.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


using System.Globalization;
using System.Resources;

using System.IO;

using System.Reflection;

using System.Diagnostics;





namespace Redim_Picture
{
    public partial class MainWindow : Form
    {
        System.Globalization.CultureInfo FrenchCulture = new System.Globalization.CultureInfo("fr");
        System.Globalization.CultureInfo EnglishCulture = new System.Globalization.CultureInfo("en") ;
        ResourceManager RM = null;
        /// <summary>
        /// Target height and width in pixels; proportion is the loaded picture's height divided by
        /// its width, used to derive one dimension from the other.
        /// </summary>
        decimal hauteur;
        decimal largeur;
        decimal proportion;

        /// <summary>
        /// True when the height box drives the width while proportions are kept; false when the
        /// width drives the height.
        /// </summary>
        bool switchDimension = false;

        /// <summary>
        /// Decoded picture, also shown by PictureBox; every save is resized from it.
        /// </summary>
        Image monImage;

        public MainWindow()
        {

            // Any culture whose name starts with "fr", such as fr-CA, gets the French UI, and
            // every other culture gets English. It is set before the form is built, so the
            // resource lookups in MainWindow_Load use it.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0,2) == "fr")
            {
                //culture standard OK 
                System.Threading.Thread.CurrentThread.CurrentUICulture = FrenchCulture;
            }
            else
            {
                
                System.Threading.Thread.CurrentThread.CurrentUICulture = EnglishCulture;
            }
           
            InitializeComponent();
        }

        public decimal Hauteur
        {
            get
            {
                return hauteur;
            }
            set
            {
                hauteur = value; 
            }
        }
        public decimal Largeur
        {
            get
            {
                return largeur;
            }
            set
            {
                largeur = value;
            }
        }
        public decimal Proportion
        {
            get
            {
                return proportion;
            }
            set
            {
                proportion=value;
            }
        }
        public Image MonImage
        {
            get
            {
                return monImage;
            }
            set
            {
                monImage = value;
            }
        }

        #region Windows
        private void MainWindow_Load(object sender, EventArgs e)
        {

                // GetString without a culture argument uses the UI culture chosen in the
                // constructor.
                RM = new ResourceManager("Redim_Picture.MainWindow", typeof(MainWindow).Assembly);
       

            this.Text = RM.GetString("MainTitle");

            buttonOpenPicture.Text = RM.GetString("buttonOpenPicture");
            PictureProperty.Text = RM.GetString("PictureProperty");
            labelNomImage.Text = RM.GetString("labelNomImage");
            labelFormat.Text = RM.GetString("labelFormat");

            checkBoxProportions.Text = RM.GetString("checkBoxProportions");
            buttonSwitch.Text = RM.GetString("buttonSwitch");

            labelLargeur.Text = RM.GetString("labelLargeur");
            labelHauteur.Text = RM.GetString("labelHauteur");

            groupBoxFavoris.Text = RM.GetString("groupBoxFavoris");
            buttonAdd.Text = RM.GetString("buttonAdd");
            buttonDel.Text = RM.GetString("buttonDel");
            buttonRedimensionner.Text = RM.GetString("buttonRedimensionner");


            // Nothing can be resized until a picture is loaded.
            PictureProperty.Enabled = false;
            buttonRedimensionner.Enabled = false;


           ProfilDS ds=new ProfilDS();
            // When the file is missing, the Profil table stays empty, so the list starts blank.
            if (File.Exists("./profil.xml"))
            {
                
                ds.ReadXml("./profil.xml");
            }

            // Setting this raises checkBoxProportions_CheckedChanged when it changes the state,
            // which puts the width box in charge.
            checkBoxProportions.Checked = true;
            listBoxFavoris.DataSource = ds.Profil;
            
            listBoxFavoris.DisplayMember ="Nom_Profil" ;

        }


        private void buttonOpenPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg =new OpenFileDialog();

            dlg.InitialDirectory = "c:\\";
            dlg.Filter = "Fichiers image (*.JPG, *.JPEG, *.BMP, *.GIF, *.PNG)|*.JPG;*.JPEG;*.BMP;*.GIF;*.PNG";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream str;

                 if ((str = dlg.OpenFile()) != null)
                {
                    PictureProperty.Enabled = true;
                     groupBoxFavoris.Enabled = true ;
                    buttonRedimensionner.Enabled = true;

                    string fileName = dlg.SafeFileName;
                    // Lower-casing makes the match ignore case, so PHOTO.JPG selects JPG. An
                    // unlisted extension keeps the full name and leaves the format box unchanged.
                    string extension = System.IO.Path.GetExtension(fileName).ToLower();

                    if (extension == ".jpg")
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
                        extension = ".jpg";
                        ComboBoxFormat.SelectedItem = "JPG";
                    }
                    else if (extension == ".jpeg")
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
                        extension = ".jpeg";
                        ComboBoxFormat.SelectedItem = "JPG";
                    }
                    else if (extension == ".png")
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
                        extension = ".png";
                        ComboBoxFormat.SelectedItem = "PNG";
                    }
                    else if (extension == ".gif")
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
                        extension = ".gif";
                        ComboBoxFormat.SelectedItem = "GIF";
                    }
                    else if (extension == ".bmp")
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
                        extension = ".bmp";
                        ComboBoxFormat.SelectedItem = "BMP";
                    }
                    else
                    {
                        fileName = dlg.SafeFileName;
                        extension = "";
                    }
                    


                    // Image.FromStream needs its stream for as long as the image lives, so it reads
                    // a copy in memory; the file's stream is closed below.
                    System.IO.MemoryStream copie = new System.IO.MemoryStream();
                    str.CopyTo(copie);
                    try
                    {
                        monImage = Image.FromStream(copie);
                    }
                    catch (ArgumentException)
                    {
                        // Not a picture: the previous one, if any, stays.
                        str.Close();
                        PictureProperty.Enabled = buttonRedimensionner.Enabled = monImage != null;
                        MessageBox.Show(RM.GetString("ImageInvalide"), RM.GetString("MainTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBoxNamePicture.Text = fileName;
                    // Frees the picture shown until now; monImage already holds the new one, so
                    // only the old image is released.
                    if (PictureBox.Image != null)
                    {
                        PictureBox.Image.Dispose();
                    }
                    PictureBox.Image = monImage;
    

                    largeur = PictureBox.Image.Width;
                    hauteur = PictureBox.Image.Height;

                    // For an 800x600 picture the ratio is 600 / 800 = 0.75. Width is set before
                    // height, so the width handler recomputes the height from this ratio, and the
                    // next line then sets the exact height.
                    proportion =hauteur / largeur;
                    numericUpDownLargeur.Value = PictureBox.Image.Width;
                    numericUpDownHauteur.Value = PictureBox.Image.Height;
          
                        // Height is locked only while proportions are kept and the width drives it.
                        numericUpDownHauteur.Enabled = !checkBoxProportions.Checked || switchDimension;

                   ComboBoxFormat.SelectedText = extension.Replace(".","").ToUpper();
                

                    str.Close();
                    str.Dispose();
                    str = null;
                }
            }
        }

        /// <summary>
        /// When proportions are kept and the width box is enabled, height = width × ratio, rounded
        /// to 10 decimals and then truncated: width 500 on a 600x400 picture gives 333. Setting the
        /// height box raises its own handler, which, with that box disabled, only writes largeur
        /// back to the width box. That value is unchanged, so no further event follows and the pair
        /// does not loop. When the width box is disabled, the stored height is pushed back instead.
        /// </summary>
        private void numericUpDownLargeur_ValueChanged(object sender, EventArgs e)
        {
            if (checkBoxProportions.Checked)
            {
                if (numericUpDownLargeur.Enabled)
                {
                  
                    largeur = numericUpDownLargeur.Value;
                    hauteur = Math.Truncate(Math.Round(numericUpDownLargeur.Value * proportion, 10));
                   
                }
                   
                numericUpDownHauteur.Value = hauteur;
            }
        }

        /// <summary>
        /// Mirror of the width handler for when the height box drives. Writing the width box ends
        /// in the width handler, which finds its box disabled and only sets the same height again.
        /// </summary>
        private void numericUpDownHauteur_ValueChanged(object sender, EventArgs e)
        {
            if (checkBoxProportions.Checked)
            {
                if (numericUpDownHauteur.Enabled)
                {
                    hauteur = numericUpDownHauteur.Value;
                    // Width is height divided by the ratio, truncated: height 300 with ratio 0.75
                    // gives 400. Rounding to 10 decimals first drops the error of a ratio such as
                    // 0.666...67, which would else give 599 for height 400 of a 600x400 picture.
                    largeur = Math.Truncate(Math.Round(numericUpDownHauteur.Value / proportion, 10));
                        
                }
                   
                numericUpDownLargeur.Value = largeur;
            }
        }

        /// <summary>
        /// Checking always returns to the width-driven mode. Unchecking lets both boxes be edited,
        /// disables the switch, and makes FixedSize stretch the picture instead of fitting it.
        /// </summary>
        private void checkBoxProportions_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxProportions.Checked)
            {
                buttonSwitch.Enabled = true;
                switchDimension = false;
                numericUpDownLargeur.Enabled = true;
                numericUpDownHauteur.Enabled = false;
            }
            else
            {
                buttonSwitch.Enabled =false;
                numericUpDownLargeur.Enabled = true;
                numericUpDownHauteur.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles which box drives the other; the disabled box is the computed one.
        /// </summary>
        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            if (switchDimension)
            {
                switchDimension = false;
                numericUpDownLargeur.Enabled = true;
                numericUpDownHauteur.Enabled = false;

            }
            else
            {
                switchDimension = true;
                numericUpDownLargeur.Enabled = false ;
                numericUpDownHauteur.Enabled = true;
            }
        }

        /// <summary>
        /// The list's index is used as a row index into a freshly read copy of the file, so this
        /// relies on the file holding its rows in the order the list shows them. Each assignment
        /// below runs the ValueChanged handlers, so with proportions kept the ratio logic can
        /// change the values that end up shown.
        /// </summary>
        private void listBoxFavoris_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(listBoxFavoris.SelectedIndex!=-1)
            {
                ProfilDS ds = new ProfilDS();

            if (File.Exists("./profil.xml"))
            {
                
                ds.ReadXml("./profil.xml");
            }
            
            ProfilDS.ProfilRow profRow = (ProfilDS.ProfilRow) ds.Profil.Rows[listBoxFavoris.SelectedIndex];



            numericUpDownHauteur.Value= profRow.Hauteur;
            numericUpDownLargeur.Value = profRow.Largeur;
            }
        }
        #endregion


 #region gestion Favoris
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            
            // A form built without sizes is used unless both boxes hold positive values; in that
            // case the current size is passed in.
            AjoutFavoris form=new AjoutFavoris();

            if (numericUpDownHauteur.Value > 0 && numericUpDownLargeur.Value > 0)
            {
                form = new AjoutFavoris(numericUpDownHauteur.Value, numericUpDownLargeur.Value);
            }

            form.ShowDialog(); 
            
            // After OK the file is read again and rebound, so the list shows the file's current
            // presets.
            if (form.DialogResult == DialogResult.OK)
            {
                ProfilDS ds = new ProfilDS();
                if (File.Exists("./profil.xml"))
                {

                    ds.ReadXml("./profil.xml");
                }
                listBoxFavoris.DataSource = ds.Profil;

                listBoxFavoris.DisplayMember = "Nom_Profil";
            }
        }
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (listBoxFavoris.SelectedItem == null)
            {
                MessageBox.Show(RM.GetString("ChoixFavoris"), RM.GetString("SuppressionImpossible"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                ProfilDS ds = new ProfilDS();
                if (File.Exists("./profil.xml"))
                {

                    ds.ReadXml("./profil.xml");
                }
                // Rows.RemoveAt drops the row from the table outright, so WriteXml rewrites the
                // file without it. The index matches only while the list and the file share the
                // same row order.
                ds.Profil.Rows.RemoveAt(listBoxFavoris.SelectedIndex);

                ds.WriteXml("./profil.xml");
                listBoxFavoris.DataSource = ds.Profil;

                listBoxFavoris.DisplayMember = "Nom_Profil";
            }
        }
        #endregion


        private void buttonRedimensionner_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg=new SaveFileDialog();

            // With JPG selected, the filter reads "Fichiers image (*.JPG)|*.JPG". The suggested
            // name is the loaded name, which has no extension for the listed formats.
            dlg.Filter ="Fichiers image (*." + ComboBoxFormat.SelectedItem + ")|*."+ComboBoxFormat.SelectedItem ;
            dlg.FileName = textBoxNamePicture.Text;
           
            dlg.RestoreDirectory = true;

                // The resized copy is made before the dialog and is disposed after it whether or
                // not a file is chosen. The casts drop any fraction in the box values.
                Image img = FixedSize(monImage, (int)numericUpDownLargeur.Value, (int)numericUpDownHauteur.Value);

                if (dlg.ShowDialog() == DialogResult.OK)
                {

                    System.IO.Stream str;

                    if ((str = dlg.OpenFile()) != null)
                    {

                        // The encoder follows the selected format, not the extension typed in the
                        // dialog.
                        switch ((string)ComboBoxFormat.SelectedItem)
                        {
                            case "JPG":
                                img.Save(str, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                            case "PNG":
                                img.Save(str, System.Drawing.Imaging.ImageFormat.Png);
                                break;
                            case "BMP":
                                img.Save(str, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;
                            case "GIF":
                                img.Save(str, System.Drawing.Imaging.ImageFormat.Gif);
                                break;
                        }


                        str.Close();
                        str.Dispose();
                        str = null;
                    }

                }
                img.Dispose();
         
        }

        /// <summary>
        /// Draws imgPhoto into a new 24-bit Width×Height bitmap. With proportions kept, it scales
        /// by the smaller of the two ratios and centers the result. For example, 800x600 into
        /// 400x400 gives ratios 0.5 and 0.667, so the scale is 0.5; the 400x300 image lands at y =
        /// (400 − 300) / 2 = 50, and the bands above and below keep the bitmap's initial fill.
        /// Without proportions, the picture is stretched over the whole bitmap. The caller owns and
        /// disposes the returned bitmap.
        /// </summary>
        private Image FixedSize(Image imgPhoto, int Width, int Height)
{
    int sourceWidth = imgPhoto.Width;
    int sourceHeight = imgPhoto.Height;
    int sourceX = 0;
    int sourceY = 0;
    int destX = 0;
    int destY = 0;int destWidth = 0;
    int destHeight = 0;

    float nPercent = 0;
    float nPercentW = 0;
    float nPercentH = 0;

    nPercentW = ((float)Width / sourceWidth);
    nPercentH = ((float)Height / sourceHeight);
    if (nPercentH < nPercentW)
    {
        nPercent = nPercentH;
        destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
    }
    else
    {
        nPercent = nPercentW;
        destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
    }

    // The casts truncate, so a drawn side can fall a pixel short of the scaled value.
    destWidth = (int)(sourceWidth * nPercent);
    destHeight = (int)(sourceHeight * nPercent);

    Bitmap bmPhoto = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

    // Copies the source resolution so the saved file keeps the same DPI metadata.
    bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
    Graphics grPhoto = System.Drawing.Graphics.FromImage(bmPhoto);
    grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

  if(checkBoxProportions.Checked==true)
  { 
    grPhoto.DrawImage(imgPhoto, new Rectangle(destX, destY, destWidth, destHeight), new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
}
  else
  {
      grPhoto.DrawImage(imgPhoto, 0, 0, Width, Height);
  }

    grPhoto.Dispose();
    return bmPhoto ;
}

        private void linkMyWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler.
            Process.Start("http://www.author-site.example");
        }
  
    }
}
