/*
 * Decodes small test JPEGs from a data folder beside the test assembly through ManJPEG and checks
 * the output bytes. Most tests go through Decode, which pins a managed bitmap, points the decoder
 * at it and runs one entry point given as an Entry delegate. They then compare bytes at the four
 * Samples points within Tolerance. Other tests check the -1 returns for refused input and
 * settings, the reported sizes and the planar JFIF output.
 */
using System;
using System.IO;
using ManagedJPEG;
using Xunit;

/// <summary>
/// The test images are 40 x 24 pixels, made with cjpeg -quality 50 (4:2:0) from four flat colours:
/// red, green, blue and light grey, split at x = 16 and y = 16.
/// </summary>
public unsafe class ManJPEGTests
{
    /// <summary>
    /// AssertNear accepts expected ± 12 inclusive, so an expected 200 passes for any byte from 188
    /// to 212.
    /// </summary>
    const int Tolerance = 12;

    // x, y, and the R, G, B the image was made from there
    static readonly int[][] Samples =
    {
        new[] { 4, 4, 200, 30, 30 }, new[] { 28, 4, 30, 200, 30 },
        new[] { 4, 20, 30, 30, 200 }, new[] { 28, 20, 220, 220, 220 },
    };

    /// <summary>
    /// A delegate type is needed because pointer types such as byte* cannot be generic type
    /// arguments, so Func cannot carry these calls.
    /// </summary>
    delegate short Entry(ManJPEG jpeg, byte* data, int size);

    static readonly Entry Baseline = (j, d, n) => j.JPEG(d, n);

    static byte[] Data(string name)
    {
        return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name));
    }

    static short Run(ManJPEG jpeg, Entry entry, byte[] data)
    {
        fixed (byte* d = data) return entry(jpeg, d, data.Length);
    }

    /// <summary>
    /// Rows are padded to a multiple of 4 bytes: width 30 at 24 bits gives 90 + 3 = 93, masked down
    /// to 92.
    /// </summary>
    static int Stride(int width, int format) { return (width * format / 8 + 3) & ~3; }

    // decodes into a bitmap of the given size, filled with 0x77 beforehand
    static byte[] Decode(Entry entry, string file, byte format, byte orientation, int width, int height)
    {
        byte[] bitmap = new byte[Stride(width, format) * height];
        // The 0x77 fill shows which bytes the decoder left untouched; tests read it back where the
        // image does not reach.
        for (int i = 0; i < bitmap.Length; i++) bitmap[i] = 0x77;
        using (ManJPEG jpeg = new ManJPEG())
        {
            Assert.Equal(0, jpeg.JPEG_INIT(format, orientation));
            fixed (byte* b = bitmap)
            {
                Assert.Equal(0, jpeg.JPEG_SET_BITMAP_POINTER(b, width, height));
                Assert.Equal(0, Run(jpeg, entry, Data(file)));
            }
        }
        return bitmap;
    }

    static void AssertNear(int expected, int actual)
    {
        Assert.InRange(actual, expected - Tolerance, expected + Tolerance);
    }

    // checks the four colours in a 24 or 32 bit bitmap
    static void AssertColours(byte[] bitmap, int width, int height, int format, bool bottomUp)
    {
        foreach (int[] s in Samples)
        {
            // Bottom-up rows flip the index: with height 24, sample y = 4 is stored in row 19.
            int row = bottomUp ? height - 1 - s[1] : s[1];
            int at = row * Stride(width, format) + s[0] * format / 8;
            // Pixels are stored B, G, R, so the blue value s[4] sits at the first byte of the
            // pixel.
            AssertNear(s[4], bitmap[at]);
            AssertNear(s[3], bitmap[at + 1]);
            AssertNear(s[2], bitmap[at + 2]);
        }
    }

    [Fact]
    public void DisposeAndJpegDisposeReleaseOnce()
    {
        ManJPEG jpeg = new ManJPEG();
        // The test only requires that repeated release calls do not throw. The last, unreferenced
        // instance is then collected and finalized.
        jpeg.Dispose();
        jpeg.JPEG_DISPOSE();
        jpeg.Dispose();
        new ManJPEG();
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    [Theory]
    [InlineData("JPEG", "base.jpg")]
    [InlineData("JPEG_P", "prog.jpg")]
    [InlineData("JPEG_MULTIPART", "restart.jpg")]
    public void DecodesIntoTheCallersBitmap(string call, string file)
    {
        Entry entry = call == "JPEG" ? Baseline
            : call == "JPEG_P" ? (Entry)((j, d, n) => j.JPEG_P(d, n)) : (j, d, n) => j.JPEG_MULTIPART(d, n);
        AssertColours(Decode(entry, file, 24, 0, 40, 24), 40, 24, 24, false);
    }

    [Fact]
    public void GetImageSizeAfterAHeaderPass()
    {
        using (ManJPEG jpeg = new ManJPEG())
        {
            int x, y, px, py;
            // Before any decode there is no image read, so the size query fails.
            Assert.Equal(-1, jpeg.GetImageSize(&x, &y, &px, &py));
            Assert.Equal(0, Run(jpeg, Baseline, Data("base.jpg")));
            Assert.Equal(0, jpeg.GetImageSize(&x, &y, &px, &py));
            // The physical size rounds up to whole 16 x 16 MCUs for 4:2:0: 40 becomes 48 and 24
            // becomes 32.
            Assert.Equal(new[] { 40, 24, 48, 32 }, new[] { x, y, px, py });
        }
    }

    [Fact]
    public void BottomUp32BitRows()
    {
        byte[] bitmap = Decode(Baseline, "base.jpg", 32, 1, 40, 24);
        AssertColours(bitmap, 40, 24, 32, true);
        // With orientation 1 the first stored row is the image's bottom row. Byte 3 is its first
        // pixel's fourth byte, set to 255.
        Assert.Equal(255, bitmap[3]);
    }

    [Fact]
    public void EightBitGrey()
    {
        byte[] bitmap = Decode(Baseline, "base.jpg", 8, 0, 40, 24);
        foreach (int[] s in Samples)
            AssertNear((int)(0.299 * s[2] + 0.587 * s[3] + 0.114 * s[4]), bitmap[s[1] * Stride(40, 8) + s[0]]);
    }

    [Fact]
    public void ImageIsCutToTheBitmapAndLeavesTheRestAsItWas()
    {
        byte[] small = Decode(Baseline, "base.jpg", 24, 0, 30, 10);
        // In the 30 x 10 bitmap, the pixels at x = 4 and x = 28 still fall inside, so their red
        // and green bytes are checked.
        AssertNear(200, small[4 * Stride(30, 24) + 4 * 3 + 2]);
        AssertNear(200, small[4 * Stride(30, 24) + 28 * 3 + 1]);
        byte[] large = Decode(Baseline, "base.jpg", 24, 0, 50, 30);
        AssertColours(large, 50, 30, 24, false);
        // x = 45 lies past the image width of 40 and row 27 past its height of 24, so both keep
        // the fill.
        Assert.Equal(0x77, large[5 * Stride(50, 24) + 45 * 3]);
        Assert.Equal(0x77, large[27 * Stride(50, 24) + 5 * 3]);
    }

    [Fact]
    public void RefusesWhatItCannotTake()
    {
        using (ManJPEG jpeg = new ManJPEG())
        {
            Assert.Equal(-1, Run(jpeg, Baseline, new byte[0]));
            Assert.Equal(-1, jpeg.JPEG(null, 100));
            // Start and end markers alone carry no frame, so the header read fails.
            Assert.Equal(-1, Run(jpeg, Baseline, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }));
            Assert.Equal(-1, jpeg.JPEG_INIT(16, 0));
            Assert.Equal(-1, jpeg.JPEG_INIT(24, 2));
            Assert.Equal(-1, jpeg.JPEG_SET_QUANT(101));
            byte[] bitmap = new byte[Stride(40, 24) * 24];
            fixed (byte* b = bitmap)
            {
                jpeg.JPEG_SET_BITMAP_POINTER(b, 40, 24);
                // After the refused calls the same object still decodes normally.
                Assert.Equal(0, Run(jpeg, Baseline, Data("base.jpg")));
            }
            AssertColours(bitmap, 40, 24, 24, false);
        }
    }

    [Fact]
    public void TablelessImageDecodesAtTheQualityLevelSet()
    {
        byte[] whole = Decode(Baseline, "base.jpg", 24, 0, 40, 24);
        Entry atLevel50 = (j, d, n) => { Assert.Equal(0, j.JPEG_SET_QUANT(50)); return j.JPEG(d, n); };
        // With level 50 set, the image without tables must decode byte for byte like base.jpg.
        // Without it, the decode returns -1.
        Assert.Equal(whole, Decode(atLevel50, "notables.jpg", 24, 0, 40, 24));
        using (ManJPEG jpeg = new ManJPEG())
        fixed (byte* b = whole)
        {
            jpeg.JPEG_SET_BITMAP_POINTER(b, 40, 24);
            Assert.Equal(-1, Run(jpeg, Baseline, Data("notables.jpg")));
        }
    }

    [Fact]
    public void JfifPlanesAsTheFileStoresThem()
    {
        using (ManJPEG jpeg = new ManJPEG())
        {
            byte[] sub = new byte[8];
            // The Y plane is 48 x 32 physical samples, and Cb and Cr are each half size, 24 x 16.
            byte[] planes = new byte[48 * 32 + 2 * 24 * 16];
            Assert.Equal(0, jpeg.JPEG_INIT(0, 0));
            fixed (byte* s = sub)
            fixed (byte* m = planes)
            {
                Assert.Equal(0, jpeg.JPEG_SET_JFIF_BITMAP_POINTER(m, s));
                Assert.Equal(0, Run(jpeg, Baseline, Data("base.jpg")));
            }
            Assert.Equal(new byte[] { 2, 2, 1, 1, 1, 1, 0, 0 }, sub);
            // the red block: Y at (4, 4), Cb at (2, 2) of its half-size plane
            AssertNear(81, planes[4 * 48 + 4]);
            // Cb starts after the 48 * 32 Y bytes; row 2 of its 24-wide plane, column 2.
            AssertNear(99, planes[48 * 32 + 2 * 24 + 2]);
        }
    }
}
