// Stand-in for the PNGDecrush library, which no registry serves. It turns the crushed PNGs
// that Xcode writes (CgBI chunk, raw deflate, BGR(A) with premultiplied alpha) into plain PNGs.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace PNGDecrush
{
    public static class PNGDecrusher
    {
        /// <summary>
        /// True when the stream holds a PNG whose first chunk is Apple's CgBI chunk.
        /// </summary>
        public static bool CanDecrush(Stream input)
        {
            byte[] head = new byte[16];
            input.Position = 0;
            return input.Read(head, 0, 16) == 16 && Encoding.ASCII.GetString(head, 1, 3) == "PNG"
                && Encoding.ASCII.GetString(head, 12, 4) == "CgBI";
        }

        /// <summary>
        /// Reads a crushed PNG from the start of input and writes it to output as a plain PNG.
        /// Colour types 2 (RGB) and 6 (RGBA) at 8 bits, not interlaced, are read.
        /// </summary>
        public static void Decrush(Stream input, Stream output)
        {
            BinaryReader reader = new BinaryReader(input);
            input.Position = 8;
            int width = 0, height = 0, colorType = 0;
            MemoryStream idat = new MemoryStream();
            while (input.Position < input.Length)
            {
                int length = ReadInt(reader.ReadBytes(4), 0);
                string type = Encoding.ASCII.GetString(reader.ReadBytes(4));
                byte[] data = reader.ReadBytes(length);
                reader.ReadBytes(4);
                if (type == "IHDR")
                {
                    width = ReadInt(data, 0);
                    height = ReadInt(data, 4);
                    colorType = data[9];
                }
                else if (type == "IDAT")
                {
                    idat.Write(data, 0, length);
                }
                else if (type == "IEND")
                {
                    break;
                }
            }

            // The joined IDAT data is raw deflate, with no zlib header or checksum.
            idat.Position = 0;
            MemoryStream raw = new MemoryStream();
            new DeflateStream(idat, CompressionMode.Decompress).CopyTo(raw);
            byte[] pixels = raw.ToArray();

            int bpp = colorType == 6 ? 4 : 3;
            int stride = width * bpp;
            byte[] row = new byte[stride];
            byte[] prior = new byte[stride];
            Bitmap bitmap = new Bitmap(width, height, bpp == 4 ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            for (int y = 0; y < height; y++)
            {
                int start = y * (stride + 1);
                Unfilter(pixels[start], pixels, start + 1, row, prior, bpp);
                // Bitmap keeps its pixels in BGR(A) order, as the crushed rows do, so only the
                // premultiplied colours need undoing.
                byte[] plain = (byte[])row.Clone();
                for (int x = 0; bpp == 4 && x < stride; x += 4)
                {
                    int alpha = plain[x + 3];
                    for (int c = 0; c < 3 && alpha != 0; c++)
                    {
                        plain[x + c] = (byte)Math.Min(255, plain[x + c] * 255 / alpha);
                    }
                }
                Marshal.Copy(plain, 0, bits.Scan0 + y * bits.Stride, stride);
                byte[] swap = prior;
                prior = row;
                row = swap;
            }
            bitmap.UnlockBits(bits);
            bitmap.Save(output, ImageFormat.Png);
        }

        /// <summary>
        /// Undoes one row's PNG filter (None, Sub, Up, Average, Paeth) into row.
        /// </summary>
        private static void Unfilter(byte filter, byte[] source, int offset, byte[] row, byte[] prior, int bpp)
        {
            for (int i = 0; i < row.Length; i++)
            {
                int left = i >= bpp ? row[i - bpp] : 0;
                int up = prior[i];
                int upLeft = i >= bpp ? prior[i - bpp] : 0;
                int predictor = 0;
                switch (filter)
                {
                    case 1:
                        predictor = left;
                        break;
                    case 2:
                        predictor = up;
                        break;
                    case 3:
                        predictor = (left + up) / 2;
                        break;
                    case 4:
                        int p = left + up - upLeft;
                        int pa = Math.Abs(p - left), pb = Math.Abs(p - up), pc = Math.Abs(p - upLeft);
                        predictor = pa <= pb && pa <= pc ? left : (pb <= pc ? up : upLeft);
                        break;
                }
                row[i] = (byte)(source[offset + i] + predictor);
            }
        }

        private static int ReadInt(byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }
}
