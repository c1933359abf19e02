using System;
using System.IO;
using ManagedJPEG;

/// <summary>
/// Decodes a JPEG file through ManJPEG and writes the bitmap as a 24-bit .bmp file.
/// </summary>
static unsafe class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example in.jpg out.bmp");
            return 2;
        }
        byte[] data = File.ReadAllBytes(args[0]);
        using (ManJPEG jpeg = new ManJPEG())
        fixed (byte* pData = data)
        {
            // B, G, R rows, bottom-up, as a .bmp file stores them
            jpeg.JPEG_INIT(24, 1);
            // with no bitmap set yet, the first pass reads the header only
            int nSizeX, nSizeY, nPhysX, nPhysY;
            if (jpeg.JPEG(pData, data.Length) != 0 || jpeg.GetImageSize(&nSizeX, &nSizeY, &nPhysX, &nPhysY) != 0)
            {
                Console.Error.WriteLine("not a JPEG that can be decoded: " + args[0]);
                return 1;
            }
            int nStride = (nSizeX * 3 + 3) & ~3;
            byte[] bitmap = new byte[nStride * nSizeY];
            fixed (byte* pBitmap = bitmap)
            {
                jpeg.JPEG_SET_BITMAP_POINTER(pBitmap, nSizeX, nSizeY);
                if (jpeg.JPEG(pData, data.Length) != 0)
                {
                    Console.Error.WriteLine("decoding failed: " + args[0]);
                    return 1;
                }
            }
            using (BinaryWriter bmp = new BinaryWriter(File.Create(args[1])))
            {
                // BITMAPFILEHEADER, then BITMAPINFOHEADER
                bmp.Write((ushort)0x4D42); bmp.Write(54 + bitmap.Length); bmp.Write(0); bmp.Write(54);
                bmp.Write(40); bmp.Write(nSizeX); bmp.Write(nSizeY); bmp.Write((ushort)1); bmp.Write((ushort)24);
                bmp.Write(0); bmp.Write(bitmap.Length); bmp.Write(2835); bmp.Write(2835); bmp.Write(0); bmp.Write(0);
                bmp.Write(bitmap);
            }
        }
        return 0;
    }
}
