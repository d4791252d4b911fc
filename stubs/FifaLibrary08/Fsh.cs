// Stand-in for the outside library FifaLibrary08, which can't be had: only the members that
// ViewerMesh calls. It reads an SHPI file and decodes 32-bit (0x7D) images alone.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FifaLibrary08
{
    public class Fsh
    {
        private byte[] m_Data;

        public Fsh(string fileName)
        {
            m_Data = File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Returns the image of the given directory entry, or null when the file is not SHPI, the
        /// index is out of range or the image is not stored as 32-bit B, G, R, A pixels (0x7D).
        /// </summary>
        public Bitmap GetBitmap(int index)
        {
            if (m_Data.Length < 16 || m_Data[0] != 'S' || m_Data[1] != 'H' || m_Data[2] != 'P' || m_Data[3] != 'I')
                return null;
            int nImages = BitConverter.ToInt32(m_Data, 8);
            if (index < 0 || index >= nImages || 16 + index * 8 + 8 > m_Data.Length)
                return null;
            int offset = BitConverter.ToInt32(m_Data, 16 + index * 8 + 4);
            if (offset < 0 || offset + 16 > m_Data.Length || m_Data[offset] != 0x7D)
                return null;
            int width = BitConverter.ToUInt16(m_Data, offset + 4);
            int height = BitConverter.ToUInt16(m_Data, offset + 6);
            int nBytes = width * height * 4;
            if (offset + 16 + nBytes > m_Data.Length)
                return null;

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(m_Data, offset + 16 + y * width * 4, bitmapData.Scan0 + y * bitmapData.Stride, width * 4);
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }
    }
}
