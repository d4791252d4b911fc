/*
 * A Windows Forms control that shows an image and can overlay a fixed mesh of 21 points and 29
 * triangles in yellow lines. While the mesh toggle is on, the user can drag the whole mesh by
 * point 0 or move single points. The mouse handlers share m_MouseState and m_CurrentAction: a move
 * with no button held picks a point through GetCursor, and a later drag moves it through MoveXY.
 * Images load from bmp/png or fsh files through ImportImage, which resizes the control and lets
 * ImageImport reject the image. Merge writes a copy of a text .x file with its texture lines
 * replaced by point positions scaled to the bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

using FifaLibrary08;



namespace FifaControls08
{
    public class ViewerMesh : UserControl
    {
        /// <summary>
        /// 1 while a button is held down over the picture in mesh mode, and 0 after release;
        /// MouseMove drags only while it is 1.
        /// </summary>
        private int m_MouseState;
        /// <summary>
        /// Image the mesh lies over, set only through Picture; its width and height clamp
        /// whole-mesh drags and scale the UV map.
        /// </summary>
        private Image m_Bitmap;
        /// <summary>
        /// Surface from picture.CreateGraphics, so the lines go straight to the screen and are not
        /// kept; it is recreated after ImportImage resizes the picture box, and disposed in
        /// Dispose.
        /// </summary>
        private Graphics m_Graphics;
        private int m_XOffset;
        private int m_YOffset;
        /// <summary>
        /// Set to 21 in the constructor; it sizes m_X, m_Y and m_UvMap.
        /// </summary>
        private int m_NPoints;
        private int[] m_X;
        private int[] m_Y;
        private int m_NTriangles;
        /// <summary>
        /// Triangle i joins points m_A[i], m_B[i] and m_C[i], which are indexes into m_X and m_Y.
        /// </summary>
        private int[] m_A;
        private int[] m_B;
        private int[] m_C;
        private Pen m_Pen;
        /// <summary>
        /// One row per point holding [u, v] as fractions of the bitmap size, filled by
        /// ComputeUvMap.
        /// </summary>
        private float[,] m_UvMap;
        private string m_XFileName;
        private string m_MergedFileName;

        private System.ComponentModel.IContainer components = null;
        public PictureBox picture;
        private ToolStrip toolStrip;
        public ToolStripButton buttonImportImage;
        public ToolStripButton buttonExportImage;
        public ToolStripButton buttonImportFsh;
        public ToolStripButton buttonExportFsh;
        private ToolStripButton buttonPlus;
        public ToolStripButton buttonShowMesh;
        public ToolStripButton buttonRgbControl;

        public int XOffset
        {
            get { return m_XOffset; }
            // Shifts every point by the change, not to an absolute place: going from 10 to 15 adds
            // 5 to each m_X entry, so points dragged earlier keep their positions relative to the
            // rest.
            set { int dx = value - m_XOffset; m_XOffset = value; for (int i = 0; i < m_NPoints; i++) m_X[i] += dx; }
        }
        public int YOffset
        {
            get { return m_YOffset; }
            set { int dy = value - m_YOffset; m_YOffset = value; for (int i = 0; i < m_NPoints; i++) m_Y[i] += dy; }
        }
        /// <summary>
        /// Returns the live array, so callers' writes move points; an array set here needs at least
        /// m_NPoints entries, because Draw, GetCursor and MoveXY read that many.
        /// </summary>
        public int[] X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public int[] Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        public Pen Pen
        {
            get { return m_Pen; }
            set { m_Pen = value; }
        }
        public string CurrentFolder
        {
            // Write-only start folder for the open and save dialogs, which each update it to the
            // folder last chosen.
            set { m_CurrentFolder = value; }
        }
        public bool ButtonStripVisible
        {
            get { return toolStrip.Visible; }
            set { toolStrip.Visible = value; }
        }

        /// <summary>
        /// Returning false rejects the image, and ImportImage then rolls back.
        /// </summary>
        public delegate bool ImageImportHandler(object sender, Bitmap bitmap);
        public ImageImportHandler ImageImport = null;

        public void Merge(string xfileName)
        {
            m_XFileName = xfileName;
            m_MergedFileName = Path.GetDirectoryName(xfileName) + "\\" + "RealTexture.x";
            if (m_Bitmap == null)
                return;

            ComputeUvMap();
            using (StreamReader sr = File.OpenText(m_XFileName))
            using (StreamWriter sw = File.CreateText(m_MergedFileName))
            {
                int i;

                for (i = 0; i < 164; i++)
                    sw.WriteLine(sr.ReadLine());

                int j = 0;
                for (i = 164; i < 184; i++)
                {
                    sr.ReadLine();
                    // In a culture that uses a comma decimal separator, u = 0.5 and v = 0.25 first
                    // give "0,5; 0,25;". Replace turns this into "0.5; 0.25;", and only then is
                    // the separating comma added, so that comma survives.
                    string str1 = m_UvMap[j, 0].ToString() + "; " + m_UvMap[j, 1].ToString() + ";";
                    str1 = str1.Replace(',', '.');
                    str1 = str1 + ",";
                    sw.WriteLine(str1);
                    j++;
                }
                // one alteration  s/,/;/
                sr.ReadLine();
                // j is 20 here, the last point; its line ends in a semicolon where the others end
                // in a comma.
                string str = m_UvMap[j, 0].ToString() + "; " + m_UvMap[j, 1].ToString() + ";";
                str = str.Replace(',', '.');
                str = str + ";";
                sw.WriteLine(str);

                for (i = 184; i < 232; i++)
                    sw.WriteLine(sr.ReadLine());

                sw.Close();
                sr.Close();
            }
        }


        /// <summary>
        /// Float division of each point by the bitmap size: x = 158 on a 316-pixel-wide bitmap
        /// gives u = 0.5. It needs m_Bitmap to be set, which Merge checks before calling it.
        /// </summary>
        public void ComputeUvMap()
        {
            for (int i = 0; i < m_NPoints; i++)
            {
                m_UvMap[i, 0] = (float)m_X[i] / m_Bitmap.Width;
                m_UvMap[i, 1] = (float)m_Y[i] / m_Bitmap.Height;
            }
        }

        public Image Picture
        {
            get 
            {
                return picture.BackgroundImage;
            }
            // Keeps m_Bitmap in step with the displayed background image; both export buttons are
            // enabled only when the image is not null.
            set
            {
                m_Bitmap = value;
                picture.BackgroundImage = value;
                if (value != null)
                {
                    buttonExportImage.Enabled = true;
                    buttonExportFsh.Enabled = true;
                }
                else
                {
                    buttonExportImage.Enabled = false;
                    buttonExportFsh.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Draws three edges per triangle, so shared edges are drawn twice. Nothing is cleared
        /// first; to erase old lines, callers repaint the bitmap before calling it, as MouseMove
        /// does.
        /// </summary>
        public void Draw()
        {
            for (int i = 0; i < m_NTriangles; i++)
            {
                Point pa = new Point(m_X[m_A[i]], m_Y[m_A[i]]);
                Point pb = new Point(m_X[m_B[i]], m_Y[m_B[i]]);
                Point pc = new Point(m_X[m_C[i]], m_Y[m_C[i]]);
                m_Graphics.DrawLine(m_Pen, pa, pb);
                m_Graphics.DrawLine(m_Pen, pb, pc);
                m_Graphics.DrawLine(m_Pen, pa, pc);
            }
        }

        /// <summary>
        /// Point 0 is tested first and is the handle for the whole mesh. A hit means within 2
        /// pixels on both axes, a 5 by 5 box. As a side effect it picks the point that MoveXY will
        /// drag. On a miss, no point is picked.
        /// </summary>
        public Cursor GetCursor(int mouseX, int mouseY)
        {
            int dx = Math.Abs(mouseX - X[0]);
            int dy = Math.Abs(mouseY - Y[0]);
            if (dx <= 2 && dy <= 2)
            {
                m_CurrentAction = 0;
                return Cursors.SizeAll;
            }
            // Starts at 1 because point 0 was tested above; when points overlap, the lowest index
            // wins.
            for (int i = 1; i < m_NPoints; i++)
            {
                dx = Math.Abs(mouseX - X[i]);
                dy = Math.Abs(mouseY - Y[i]);
                if (dx <= 2 && dy <= 2)
                {
                    m_CurrentAction = i;
                    return Cursors.Hand;
                }
            }
            m_CurrentAction = -1;
            return Cursors.Default;
        }

        /// <summary>
        /// For point 0, computes one offset that puts point 0 on the cursor and adds it to every
        /// point. Example: point 0 at (158,128) and the mouse at (168,120) give xo = 10 and yo =
        /// -8. Each point is then clamped to the bitmap on its own, so a mesh pushed against an
        /// edge flattens there.
        /// </summary>
        public void MoveXY(int mouseX, int mouseY)
        {
            if (m_CurrentAction == 0)
            {
                int xo = mouseX - m_X[0];
                int yo = mouseY - m_Y[0];
                for (int i = 0; i < m_NPoints; i++)
                {
                    m_X[i] += xo;
                    m_Y[i] += yo;
                    if (m_X[i] < 0)
                        m_X[i] = 0;
                    if (m_Y[i] < 0)
                        m_Y[i] = 0;
                    if (m_X[i] >= m_Bitmap.Width)
                        m_X[i] = m_Bitmap.Width - 1;
                    if (m_Y[i] >= m_Bitmap.Height)
                        m_Y[i] = m_Bitmap.Height - 1;
                }
                return;
            }

            // A single point follows the cursor with no clamping. The value -1, set at the start and
            // on a miss, moves nothing.
            if (m_CurrentAction > 0)
            {
                m_X[m_CurrentAction] = mouseX;
                m_Y[m_CurrentAction] = mouseY;
            }
        }

        /// <summary>
        /// Starts a drag only in mesh mode; the point being dragged is the one GetCursor picked on
        /// the last move with no button held.
        /// </summary>
        private void picture_MouseDown(object sender, MouseEventArgs e)
        {
            if (buttonShowMesh.Checked)
            {
                m_MouseState = 1;
                Draw();
            }
        }

        private void picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (buttonShowMesh.Checked)
            {
                if (m_MouseState == 1)
                {
                    // Repaints the bitmap at the origin, matching the picture box's unscaled
                    // top-left background layout, to erase the old lines before moving and
                    // redrawing.
                    m_Graphics.DrawImage(m_Bitmap, new Point(0, 0));
                    MoveXY(e.X, e.Y);
                    Draw();
                    return;
                }
                // With no button held, only the cursor changes, and this also picks the point the
                // next drag will move.
                Cursor.Current = GetCursor(e.X, e.Y);
            }
        }

        /// <summary>
        /// Ends the drag; m_CurrentAction is kept until the next move with no button held.
        /// </summary>
        private void picture_MouseUp(object sender, MouseEventArgs e)
        {
            if (buttonShowMesh.Checked)
                m_MouseState = 0;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled; otherwise remembers the chosen folder and
        /// loads the file as a Bitmap.
        /// </summary>
        Bitmap BrowseAndCheckBitmap()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.Multiselect = false;
            dlg.InitialDirectory = m_CurrentFolder;
            dlg.RestoreDirectory = true;
            dlg.Filter = "Image Files (*.bmp;*.png)|*.bmp;*.png";
            dlg.FilterIndex = 1;
            dlg.Title = "Open Image File";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return null;
            }
            String fileName = dlg.FileName;
            m_CurrentFolder = Path.GetDirectoryName(fileName);
            dlg.Dispose();

            Bitmap bitmap = new Bitmap(fileName);

            if (bitmap == null)
                return null;

            Cursor.Current = Cursors.WaitCursor;
            this.FindForm().Refresh();
            Cursor.Current = Cursors.Default;
            return bitmap;
        }


        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = BrowseAndCheckBitmap();
            ImportImage(bitmap);
        }

        /// <summary>
        /// Hands the bitmap to FshUtil.ResizeBitmap at its own width and height with
        /// nearest-neighbour interpolation. It then sizes the control to the bitmap plus 25 pixels
        /// for the tool strip: a 256x128 image gives a 256x153 control. The old picture and both
        /// sizes are saved first so that a rejection can restore them.
        /// </summary>
        void ImportImage(Bitmap bitmap)
        {
            if (bitmap == null)
                return;

            bitmap = FshUtil.ResizeBitmap(bitmap, bitmap.Width, bitmap.Height, InterpolationMode.NearestNeighbor);
            this.Refresh();

            if (bitmap == null)
                return;

            Size size = this.Size;
            Size pictureSize = picture.Size;
            this.Width = bitmap.Width;
            this.Height = bitmap.Height + 25;
            picture.Width = bitmap.Width;
            picture.Height = bitmap.Height;
            m_Graphics.Dispose();
            // The old Graphics was made for the old picture box, so a new one is made after
            // resizing.
            m_Graphics = picture.CreateGraphics();
            Image image = Picture;
            // Set before the handler runs, so the handler sees the control already showing the new
            // image.
            Picture = bitmap;
            if (ImageImport != null)
            {
                // If the handler rejects the image, the previous picture and m_Bitmap are
                // restored, and the control and picture box take back their sizes.
                if (!ImageImport(this, bitmap))
                {
                    Picture = image;
                    this.Size = size;
                    picture.Size = pictureSize;
                    m_Graphics.Dispose();
                    m_Graphics = picture.CreateGraphics();
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked by the time Click runs. With no bitmap, the
        /// toggle is forced back off. Turning it off clears the foreground Image, while the bitmap
        /// stays as the background.
        /// </summary>
        private void buttonShowMesh_Click(object sender, EventArgs e)
        {
            if (m_Bitmap == null)
                buttonShowMesh.Checked = false;

            if (buttonShowMesh.Checked)
            {
                Draw();
                return;
            }
            picture.Image = null;
        }

        /// <summary>
        /// Raised with the current bitmap only after the RGB dialog closes with OK.
        /// </summary>
        public delegate bool ImageChangedHandler(object sender, Bitmap bitmap);
        public ImageChangedHandler ImageChanged = null;

        private void buttonRgbControl_Click(object sender, EventArgs e)
        {
            if (m_Bitmap == null)
                return;
            using (RgbControl dlg = new RgbControl((Bitmap)m_Bitmap, this))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (ImageChanged != null)
                        ImageChanged(this, (Bitmap)m_Bitmap);
                }
            }
        }

        /// <summary>
        /// Uses the first bitmap of the fsh file and sends it through ImportImage, so the same
        /// resizing and ImageImport rejection apply.
        /// </summary>
        private void buttonImportFsh_Click(object sender, EventArgs e)
        {
            Fsh fsh = BrowseFsh();
            if (fsh == null)
                return;

            Bitmap bitmap = fsh.GetBitmap(0);
            ImportImage(bitmap);
        }

        Fsh BrowseFsh()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.Multiselect = false;
            dlg.InitialDirectory = m_CurrentFolder;
            dlg.Filter = "fsh files (*.fsh)|*.fsh";
            dlg.FilterIndex = 1;
            dlg.Title = "Open fsh file";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return null;
            }
            String fileName = dlg.FileName;
            m_CurrentFolder = Path.GetDirectoryName(fileName);
            dlg.Dispose();
            this.Refresh();

            Fsh fsh = new Fsh(fileName);
            return fsh;
        }


        private void buttonExportImage_Click(object sender, EventArgs e)
        {
            ExportImage();
        }

        void ExportImage()
        {
            AskAndSaveBitmap((Bitmap)Picture);
        }

        /// <summary>
        /// Returns false on null, on cancel or on an extension other than bmp or png; png is the
        /// default filter.
        /// </summary>
        bool AskAndSaveBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
                return false;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "bmp files (*.bmp)|*.bmp|png files (*.png)|*.png";
            dlg.InitialDirectory = m_CurrentFolder;
            dlg.FilterIndex = 2;
            dlg.Title = "Save picture as .bmp or .png";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return false;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.FindForm().Refresh();
            String extension = Path.GetExtension(dlg.FileName);
            m_CurrentFolder = Path.GetDirectoryName(dlg.FileName);

            ImageFormat format;
            if (extension.ToLower() == ".bmp")
            {
                format = System.Drawing.Imaging.ImageFormat.Bmp;
                // Bmp has no alpha channel here, so each pixel with alpha below 192 takes the
                // colour of pixel (0,0), read once beforehand: a pixel with alpha 100 is replaced,
                // and one with alpha 200 is kept. This changes the bitmap passed in, which for
                // ExportImage is the displayed Picture itself.
                System.Drawing.Color notVisiblePixel = bitmap.GetPixel(0,0);
                for (int x = bitmap.Width - 1; x >= 0; x--)
                {
                    for (int y = bitmap.Height - 1; y >= 0; y--)
                    {
                        if (bitmap.GetPixel(x, y).A < 192)
                            bitmap.SetPixel(x, y, notVisiblePixel);
                    }
                }
            }
            else if (extension.ToLower() == ".png")
                format = System.Drawing.Imaging.ImageFormat.Png;
            else
            {
                Cursor.Current = Cursors.Default;
                return false;
            }
            bitmap.Save(dlg.FileName, format);
            dlg.Dispose();
            Cursor.Current = Cursors.Default;
            return true;
        }
        /// <summary>
        /// Index of the picked point: 0 drags the whole mesh, a positive value drags one point, and
        /// -1 picks nothing.
        /// </summary>
        int m_CurrentAction = -1;
        /// <summary>
        /// Dialogs start in the user's documents folder until a file is chosen.
        /// </summary>
        private string m_CurrentFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        public ViewerMesh()
        {
            InitializeComponent();

            m_Graphics = picture.CreateGraphics();
            // The 21 points match the 21 UV lines that Merge writes. Coordinates are given
            // relative to the offsets, which are still 0 here; point 0 is the central handle.
            m_NPoints = 21;
            m_X = new int[m_NPoints];
            m_Y = new int[m_NPoints];
            m_X[0] = m_XOffset + 158; m_Y[0] = m_YOffset + 128;
            m_X[1] = m_XOffset + 110; m_Y[1] = m_YOffset + 90;
            m_X[2] = m_XOffset + 206; m_Y[2] = m_YOffset + 90;
            m_X[3] = m_XOffset + 196; m_Y[3] = m_YOffset + 154;
            m_X[4] = m_XOffset + 120; m_Y[4] = m_YOffset + 154;
            m_X[5] = m_XOffset + 158; m_Y[5] = m_YOffset + 176;
            m_X[6] = m_XOffset + 124; m_Y[6] = m_YOffset + 192;
            m_X[7] = m_XOffset + 192; m_Y[7] = m_YOffset + 192;
            m_X[8] = m_XOffset + 236; m_Y[8] = m_YOffset + 128;
            m_X[9] = m_XOffset + 80;  m_Y[9] = m_YOffset + 122;
            m_X[10] = m_XOffset + 158; m_Y[10] = m_YOffset + 60;
            m_X[11] = m_XOffset + 266; m_Y[11] = m_YOffset + 92;
            m_X[12] = m_XOffset + 266; m_Y[12] = m_YOffset + 144;
            m_X[13] = m_XOffset + 244; m_Y[13] = m_YOffset + 164;
            m_X[14] = m_XOffset + 72; m_Y[14] = m_YOffset + 164;
            m_X[15] = m_XOffset + 50; m_Y[15] = m_YOffset + 144;
            m_X[16] = m_XOffset + 50; m_Y[16] = m_YOffset + 92;
            m_X[17] = m_XOffset + 80; m_Y[17] = m_YOffset + 44;
            m_X[18] = m_XOffset + 138; m_Y[18] = m_YOffset + 16;
            m_X[19] = m_XOffset + 188; m_Y[19] = m_YOffset + 16;
            m_X[20] = m_XOffset + 236; m_Y[20] = m_YOffset + 44;

            // Each block of three rows sets up three triangles as index triples into the 21
            // points.
            m_NTriangles = 29;
            m_A = new int[m_NTriangles];
            m_B = new int[m_NTriangles];
            m_C = new int[m_NTriangles];

            m_A[0] = 0; m_A[1] = 0; m_A[2] = 0;
            m_B[0] = 1; m_B[1] = 2; m_B[2] = 3;
            m_C[0] = 2; m_C[1] = 3; m_C[2] = 4;

            m_A[3] = 0; m_A[4] = 1; m_A[5] = 1;
            m_B[3] = 4; m_B[4] = 10; m_B[5] = 17;
            m_C[3] = 1; m_C[4] = 2; m_C[5] = 10;

            m_A[6] = 1; m_A[7] = 1; m_A[8] = 1;
            m_B[6] = 9; m_B[7] = 4; m_B[8] = 16;
            m_C[6] = 16; m_C[7] = 9; m_C[8] = 17;

            m_A[9] = 2; m_A[10] = 2; m_A[11] = 2;
            m_B[9] = 10; m_B[10] = 20; m_B[11] = 11;
            m_C[9] = 20; m_C[10] = 11; m_C[11] = 8;

            m_A[12] = 2; m_A[13] = 2; m_A[14] = 3;
            m_B[12] = 3; m_B[13] = 8; m_B[14] = 8;
            m_C[12] = 0; m_C[13] = 3; m_C[14] = 13;

            m_A[15] = 3; m_A[16] = 3; m_A[17] = 3; 
            m_B[15] = 13; m_B[16] = 7; m_B[17] = 5;
            m_C[15] = 7; m_C[16] = 5; m_C[17] = 4;

            m_A[18] = 4; m_A[19] = 4; m_A[20] = 4;
            m_B[18] = 5; m_B[19] = 6; m_B[20] = 14;
            m_C[18] = 6; m_C[19] = 14; m_C[20] = 9;

            m_A[21] = 5; m_A[22] = 8; m_A[23] = 8;
            m_B[21] = 7; m_B[22] = 11; m_B[23] = 12;
            m_C[21] = 6; m_C[22] = 12; m_C[23] = 13;

            m_A[24] = 9; m_A[25] = 9; m_A[26] = 10; 
            m_B[24] = 14; m_B[25] = 15; m_B[26] = 17;
            m_C[24] = 15; m_C[25] = 16; m_C[26] = 18;

            m_A[27] = 10; m_A[28] = 10; 
            m_B[27] = 18; m_B[28] = 19; 
            m_C[27] = 19; m_C[28] = 20;
            m_Pen = new Pen(Color.Yellow);
            // Rows follow point indexes, with columns u and v.
            m_UvMap = new float[ m_NPoints,2];
        }

        /// <summary>
        /// Also disposes m_Graphics, which this control created itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            if (disposing)
                m_Graphics.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the picture is docked at the top at 227 pixels high, with the 25-pixel
        /// tool strip below it, for 252 in all; the Bigger Mesh button is hidden, and Edit Mesh
        /// (buttonShowMesh) toggles on click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerMesh));
            this.picture = new PictureBox();
            this.toolStrip = new ToolStrip();
            this.buttonImportImage = new ToolStripButton();
            this.buttonExportImage = new ToolStripButton();
            this.buttonImportFsh = new ToolStripButton();
            this.buttonExportFsh = new ToolStripButton();
            this.buttonShowMesh = new ToolStripButton();
            this.buttonRgbControl = new ToolStripButton();
            this.buttonPlus = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.BackColor = SystemColors.Control;
            this.picture.BackgroundImageLayout = ImageLayout.None;
            this.picture.BorderStyle = BorderStyle.FixedSingle;
            this.picture.Dock = DockStyle.Top;
            this.picture.Location = new Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Size = new Size(505, 227);
            this.picture.TabIndex = 1;
            this.picture.TabStop = false;
            this.picture.MouseMove += new MouseEventHandler(this.picture_MouseMove);
            this.picture.MouseDown += new MouseEventHandler(this.picture_MouseDown);
            this.picture.MouseUp += new MouseEventHandler(this.picture_MouseUp);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.buttonImportImage,
                this.buttonExportImage,
                this.buttonImportFsh,
                this.buttonExportFsh,
                this.buttonShowMesh,
                this.buttonRgbControl,
                this.buttonPlus});
            this.toolStrip.Location = new Point(0, 227);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(505, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // buttonImportImage
            // 
            this.buttonImportImage.AutoSize = false;
            this.buttonImportImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonImportImage.Image = ((Image)(resources.GetObject("buttonImportImage.Image")));
            this.buttonImportImage.ImageTransparentColor = Color.Magenta;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.Size = new Size(20, 22);
            this.buttonImportImage.Text = "Import Image";
            this.buttonImportImage.Click += new EventHandler(this.buttonImportImage_Click);
            // 
            // buttonExportImage
            // 
            this.buttonExportImage.AutoSize = false;
            this.buttonExportImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonExportImage.Image = ((Image)(resources.GetObject("buttonExportImage.Image")));
            this.buttonExportImage.ImageTransparentColor = Color.Magenta;
            this.buttonExportImage.Name = "buttonExportImage";
            this.buttonExportImage.Size = new Size(20, 22);
            this.buttonExportImage.Text = "Export Image";
            this.buttonExportImage.Click += new EventHandler(this.buttonExportImage_Click);
            // 
            // buttonImportFsh
            // 
            this.buttonImportFsh.AutoSize = false;
            this.buttonImportFsh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonImportFsh.Image = ((Image)(resources.GetObject("buttonImportFsh.Image")));
            this.buttonImportFsh.ImageTransparentColor = Color.Magenta;
            this.buttonImportFsh.Name = "buttonImportFsh";
            this.buttonImportFsh.Size = new Size(20, 22);
            this.buttonImportFsh.Text = "Import from Fsh";
            this.buttonImportFsh.Click += new EventHandler(this.buttonImportFsh_Click);
            // 
            // buttonExportFsh
            // 
            this.buttonExportFsh.AutoSize = false;
            this.buttonExportFsh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonExportFsh.Image = ((Image)(resources.GetObject("buttonExportFsh.Image")));
            this.buttonExportFsh.ImageTransparentColor = Color.Magenta;
            this.buttonExportFsh.Name = "buttonExportFsh";
            this.buttonExportFsh.Size = new Size(20, 22);
            this.buttonExportFsh.Text = "Export as Fsh";
            // 
            // buttonShowMesh
            // 
            this.buttonShowMesh.CheckOnClick = true;
            this.buttonShowMesh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonShowMesh.Image = ((Image)(resources.GetObject("buttonShowMesh.Image")));
            this.buttonShowMesh.ImageTransparentColor = Color.Magenta;
            this.buttonShowMesh.Name = "buttonShowMesh";
            this.buttonShowMesh.Size = new Size(23, 22);
            this.buttonShowMesh.Text = "Edit Mesh";
            this.buttonShowMesh.Click += new EventHandler(this.buttonShowMesh_Click);
            // 
            // buttonRgbControl
            // 
            this.buttonRgbControl.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonRgbControl.Image = ((Image)(resources.GetObject("buttonRgbControl.Image")));
            this.buttonRgbControl.ImageTransparentColor = Color.Silver;
            this.buttonRgbControl.Name = "buttonRgbControl";
            this.buttonRgbControl.Size = new Size(23, 22);
            this.buttonRgbControl.Text = "RGB";
            this.buttonRgbControl.Click += new EventHandler(this.buttonRgbControl_Click);
            // 
            // buttonPlus
            // 
            this.buttonPlus.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonPlus.Image = ((Image)(resources.GetObject("buttonPlus.Image")));
            this.buttonPlus.ImageTransparentColor = Color.Magenta;
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.Size = new Size(23, 22);
            this.buttonPlus.Text = "Bigger Mesh";
            this.buttonPlus.Visible = false;
            // 
            // ViewerMesh
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.picture);
            this.Name = "ViewerMesh";
            this.Size = new Size(505, 252);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
