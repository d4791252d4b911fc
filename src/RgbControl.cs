/*
 * A fixed dialog with three sliders, each from -255 to 255, that shifts the red, green and blue of
 * a bitmap shown by a ViewerMesh as soon as a slider moves. Every change is worked out from a copy
 * of the pixels taken at construction, written into the caller's bitmap, and the viewer's picture
 * is then refreshed. Closing without OK restores the copy. The bitmap must keep the size it had at
 * construction, because each pixel of the copy is written back to the same position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls08
{
    public class RgbControl : Form
    {
        /// <summary>
        /// The caller's bitmap, changed in place. Dispose leaves it alone, so the caller still owns
        /// it. Only m_Original is disposed here.
        /// </summary>
        private Bitmap m_Bitmap;
        private Bitmap m_Original;
        private ViewerMesh m_Viewer;

        private System.ComponentModel.IContainer components = null;
        private Label labelRed;
        private Label labelGreen;
        private Label labelBlue;
        private TrackBar trackBarRed;
        private TrackBar trackBarGreen;
        private TrackBar trackBarBlue;
        private Button buttonOk;
        private Button buttonCancel;

        public RgbControl(Bitmap bitmap, ViewerMesh viewer)
        {
            InitializeComponent();
            // Every change starts again from the original pixels, so going back to 0 gives the
            // original picture.
            m_Bitmap = bitmap;
            m_Original = (Bitmap)bitmap.Clone();
            m_Viewer = viewer;
        }

        /// <summary>
        /// All three sliders share this handler, so each change reapplies all three amounts: red at
        /// 100 and then blue at -30 gives (+100, 0, -30) on the original pixels.
        /// </summary>
        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            ApplyRgb(trackBarRed.Value, trackBarGreen.Value, trackBarBlue.Value);
        }

        /// <summary>
        /// Adds the amounts to the red, green and blue of every original pixel, each clamped to
        /// 0..255, alpha kept, and writes the result into the bitmap the viewer shows.
        /// </summary>
        private void ApplyRgb(int red, int green, int blue)
        {
            // GetPixel and SetPixel run once per pixel, so each slider step costs time in
            // proportion to the picture's area.
            for (int x = 0; x < m_Original.Width; x++)
            {
                for (int y = 0; y < m_Original.Height; y++)
                {
                    Color c = m_Original.GetPixel(x, y);
                    // Red 200 with +100 gives 300, which clamps to 255. Red 10 with -255 gives
                    // -245, which clamps to 0.
                    int r = Math.Min(255, Math.Max(0, c.R + red));
                    int g = Math.Min(255, Math.Max(0, c.G + green));
                    int b = Math.Min(255, Math.Max(0, c.B + blue));
                    m_Bitmap.SetPixel(x, y, Color.FromArgb(c.A, r, g, b));
                }
            }
            // Without this refresh, the viewer keeps showing the old pixels until something else
            // repaints it.
            m_Viewer.picture.Refresh();
        }

        private void RgbControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only OK keeps the change: Cancel or any other close puts the original pixels back.
            if (this.DialogResult != DialogResult.OK)
                ApplyRgb(0, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            if (disposing && (m_Original != null))
                m_Original.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelRed = new Label();
            this.labelGreen = new Label();
            this.labelBlue = new Label();
            this.trackBarRed = new TrackBar();
            this.trackBarGreen = new TrackBar();
            this.trackBarBlue = new TrackBar();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBlue)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRed
            // 
            this.labelRed.Location = new Point(12, 15);
            this.labelRed.Name = "labelRed";
            this.labelRed.Size = new Size(45, 20);
            this.labelRed.Text = "Red";
            // 
            // labelGreen
            // 
            this.labelGreen.Location = new Point(12, 60);
            this.labelGreen.Name = "labelGreen";
            this.labelGreen.Size = new Size(45, 20);
            this.labelGreen.Text = "Green";
            // 
            // labelBlue
            // 
            this.labelBlue.Location = new Point(12, 105);
            this.labelBlue.Name = "labelBlue";
            this.labelBlue.Size = new Size(45, 20);
            this.labelBlue.Text = "Blue";
            // 
            // trackBarRed
            // 
            this.trackBarRed.Location = new Point(60, 10);
            this.trackBarRed.Maximum = 255;
            this.trackBarRed.Minimum = -255;
            this.trackBarRed.Name = "trackBarRed";
            this.trackBarRed.Size = new Size(260, 45);
            this.trackBarRed.TabIndex = 0;
            this.trackBarRed.TickFrequency = 51;
            this.trackBarRed.ValueChanged += new EventHandler(this.trackBar_ValueChanged);
            // 
            // trackBarGreen
            // 
            this.trackBarGreen.Location = new Point(60, 55);
            this.trackBarGreen.Maximum = 255;
            this.trackBarGreen.Minimum = -255;
            this.trackBarGreen.Name = "trackBarGreen";
            this.trackBarGreen.Size = new Size(260, 45);
            this.trackBarGreen.TabIndex = 1;
            this.trackBarGreen.TickFrequency = 51;
            this.trackBarGreen.ValueChanged += new EventHandler(this.trackBar_ValueChanged);
            // 
            // trackBarBlue
            // 
            this.trackBarBlue.Location = new Point(60, 100);
            this.trackBarBlue.Maximum = 255;
            this.trackBarBlue.Minimum = -255;
            this.trackBarBlue.Name = "trackBarBlue";
            this.trackBarBlue.Size = new Size(260, 45);
            this.trackBarBlue.TabIndex = 2;
            this.trackBarBlue.TickFrequency = 51;
            this.trackBarBlue.ValueChanged += new EventHandler(this.trackBar_ValueChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(164, 150);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(245, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // RgbControl
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(332, 185);
            this.Controls.Add(this.labelRed);
            this.Controls.Add(this.labelGreen);
            this.Controls.Add(this.labelBlue);
            this.Controls.Add(this.trackBarRed);
            this.Controls.Add(this.trackBarGreen);
            this.Controls.Add(this.trackBarBlue);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RgbControl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RGB";
            this.FormClosed += new FormClosedEventHandler(this.RgbControl_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBlue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
