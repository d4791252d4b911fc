/*
 * xUnit tests that drive ViewerMesh through its public members, through a private method reached
 * by reflection, and through an RgbControl dialog attached to it. Each test builds its own viewer.
 * Most tests set a 316 × 256 bitmap as the picture, and the expected mesh numbers are worked from
 * that size. The assembly attribute below runs the tests one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FifaControls08.Tests
{
    // ViewerMesh's constructor needs an X display: run under xvfb-run, with MONO_IOMAP=all for Merge.
    public class ViewerMeshTests
    {
        [Fact]
        public void MergeWritesTheMeshAsFractionsOfThePicture()
        {
            // A fresh random folder stops a RealTexture.x left by an earlier run from passing the
            // first check.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string xFile = Path.Combine(folder, "model.x");
            string merged = Path.Combine(folder, "RealTexture.x");
            // There are 233 numbered lines, so each expected line can be matched by its index.
            File.WriteAllLines(xFile, Enumerable.Range(0, 233).Select(i => "line " + i));
            ViewerMesh viewer = new ViewerMesh();

            // With no picture set, Merge is expected to write no file.
            viewer.Merge(xFile);
            Assert.False(File.Exists(merged));

            viewer.Picture = new Bitmap(316, 256);
            viewer.Merge(xFile);
            string[] lines = File.ReadAllLines(merged);
            Assert.Equal(233, lines.Length);
            Assert.Equal("line 163", lines[163]);
            Assert.Equal("0.5; 0.5;,", lines[164]);
            Assert.Equal("0.7468355; 0.171875;;", lines[184]);
            Assert.Equal("line 185", lines[185]);
            Assert.Equal("line 232", lines[232]);
            // This runs only when every assertion passes, so a failing test leaves the folder
            // behind.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MeshEditingPicksAndMovesPoints()
        {
            ViewerMesh viewer = new ViewerMesh();
            viewer.Picture = new Bitmap(316, 256);
            Assert.Equal(Cursors.Default, viewer.GetCursor(1, 1));
            Assert.Equal(Cursors.Hand, viewer.GetCursor(111, 89));

            // The test expects MoveXY to change the point picked by the preceding GetCursor call.
            // After the Hand at 111, 89, X[1] moves to 400 while X[0] stays at 158.
            viewer.MoveXY(400, 5);
            Assert.Equal(400, viewer.X[1]);
            Assert.Equal(158, viewer.X[0]);
            Assert.Equal(Cursors.Default, viewer.GetCursor(1, 1));
            // GetCursor at 1, 1 found nothing, so this MoveXY is expected to leave X[1] at 400.
            viewer.MoveXY(300, 5);
            Assert.Equal(400, viewer.X[1]);

            // Moving the SizeAll point to 258, 108 is expected to set X[0] and Y[0] there. It
            // should also bring X[11], X[1] and Y[18] to 315 and 0, the last column and first row
            // of the picture.
            Assert.Equal(Cursors.SizeAll, viewer.GetCursor(158, 128));
            viewer.MoveXY(258, 108);
            Assert.Equal(258, viewer.X[0]);
            Assert.Equal(108, viewer.Y[0]);
            Assert.Equal(315, viewer.X[11]);
            Assert.Equal(0, viewer.Y[18]);
            Assert.Equal(315, viewer.X[1]);

            // Setting XOffset to 10 twice adds 10 only once: 258 + 10 = 268.
            viewer.XOffset = 10;
            viewer.XOffset = 10;
            Assert.Equal(268, viewer.X[0]);
        }

        [Fact]
        public void PictureEnablesExportAndEditMesh()
        {
            ViewerMesh viewer = new ViewerMesh();
            // Without a picture, a click on this button is expected to leave it unchecked.
            viewer.buttonShowMesh.PerformClick();
            Assert.False(viewer.buttonShowMesh.Checked);

            viewer.Picture = new Bitmap(316, 256);
            Assert.True(viewer.buttonExportImage.Enabled);
            Assert.True(viewer.buttonExportFsh.Enabled);
            viewer.buttonShowMesh.PerformClick();
            Assert.True(viewer.buttonShowMesh.Checked);

            viewer.Picture = null;
            Assert.False(viewer.buttonExportImage.Enabled);
            Assert.False(viewer.buttonExportFsh.Enabled);
        }

        [Fact]
        public void ImportImageResizesAndHonoursTheHost()
        {
            ViewerMesh viewer = new ViewerMesh();
            // The method is looked up by name. Renaming ImportImage makes GetMethod return null,
            // and the Invoke below then throws.
            MethodInfo importImage = typeof(ViewerMesh).GetMethod("ImportImage", BindingFlags.Instance | BindingFlags.NonPublic);

            importImage.Invoke(viewer, new object[] { new Bitmap(200, 150) });
            Image previous = viewer.Picture;
            Assert.Equal(new Size(200, 150), previous.Size);
            // The viewer is expected to be 25 pixels taller than the 200 × 150 picture.
            Assert.Equal(new Size(200, 175), viewer.Size);

            Bitmap offered = null;
            // A handler that returns false still receives the new 100 × 80 bitmap, and the picture
            // stays the earlier object.
            viewer.ImageImport = (sender, bitmap) => { offered = bitmap; return false; };
            importImage.Invoke(viewer, new object[] { new Bitmap(100, 80) });
            Assert.Equal(new Size(100, 80), offered.Size);
            Assert.Same(previous, viewer.Picture);
        }

        [Fact]
        public void RgbControlChangesThePixelsAndCancelPutsThemBack()
        {
            ViewerMesh viewer = new ViewerMesh();
            Bitmap bitmap = new Bitmap(2, 1);
            bitmap.SetPixel(0, 0, Color.FromArgb(255, 200, 10, 20));
            bitmap.SetPixel(1, 0, Color.FromArgb(255, 10, 10, 20));
            viewer.Picture = bitmap;

            // Setting the slider before the dialog is shown still runs its handler. Red 200 + 100
            // clamps to 255, and 10 + 100 gives 110. The slider is found by the Name set in
            // InitializeComponent.
            RgbControl dlg = new RgbControl(bitmap, viewer);
            ((TrackBar)dlg.Controls["trackBarRed"]).Value = 100;
            Assert.Equal(Color.FromArgb(255, 255, 10, 20), bitmap.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(255, 110, 10, 20), bitmap.GetPixel(1, 0));

            // The dialog is closed without OK, so its FormClosed handler writes the original
            // pixels back.
            dlg.Show();
            dlg.Close();
            Assert.Equal(Color.FromArgb(255, 200, 10, 20), bitmap.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(255, 10, 10, 20), bitmap.GetPixel(1, 0));
        }
    }
}
