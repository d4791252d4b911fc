// Stand-in for the outside library FifaLibrary08, which can't be had: only the member that
// ViewerMesh calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FifaLibrary08
{
    public class FshUtil
    {
        public static Bitmap ResizeBitmap(Bitmap bitmap, int width, int height, InterpolationMode mode)
        {
            Bitmap resized = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(resized))
            {
                g.InterpolationMode = mode;
                g.DrawImage(bitmap, 0, 0, width, height);
            }
            return resized;
        }
    }
}
