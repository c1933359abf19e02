using System;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibJpeg.Classic;

/// <summary>
/// The module functions of the native half: the native heap and the members of UnmanJPEG, in the
/// forms ManagedJPEG.ManJPEG calls them. LibJpeg.NET does the JPEG decoding.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// operator new: an uninitialised block of the native heap
    /// </summary>
    internal static void* @new(ulong size) { return (void*)Marshal.AllocHGlobal((IntPtr)(long)size); }

    /// <summary>
    /// operator delete
    /// </summary>
    internal static void delete(void* p) { Marshal.FreeHGlobal((IntPtr)p); }

    /// <summary>
    /// UnmanJPEG::UnmanJPEG(): constructs the object in place, with no image read and no buffers
    /// </summary>
    internal static UnmanJPEG* Construct(UnmanJPEG* p) { *p = default(UnmanJPEG); return p; }

    /// <summary>
    /// the defaults: 24 bits, top-down, no quality level
    /// </summary>
    internal static void SetDefaults(UnmanJPEG* p) { p->m_nFormat = 24; p->m_nOrientation = 0; p->m_nQuant = 0; }

    /// <summary>
    /// UnmanJPEG::~UnmanJPEG(): the object holds nothing beyond its own block, which it clears
    /// </summary>
    internal static void Destruct(UnmanJPEG* p) { *p = default(UnmanJPEG); }

    /// <summary>
    /// release before destruction: the decoder lets go of the caller's buffers
    /// </summary>
    internal static void ReleaseBuffers(UnmanJPEG* p) { p->m_pBitmap = null; p->m_pcResultMem = null; p->m_pcSubsampling = null; }

    /// <summary>
    /// an image with several markers of a kind
    /// </summary>
    internal static short JPEG_MULTIPART(UnmanJPEG* p, byte* pcData, int nDataSize) { return Decode(p, pcData, nDataSize); }

    /// <summary>
    /// a progressive image
    /// </summary>
    internal static short JPEG_P(UnmanJPEG* p, byte* pcData, int nDataSize) { return Decode(p, pcData, nDataSize); }

    /// <summary>
    /// a baseline image
    /// </summary>
    internal static short JPEG(UnmanJPEG* p, byte* pcData, int nDataSize) { return Decode(p, pcData, nDataSize); }

    /// <summary>
    /// 1 to 100 builds the standard tables at that level, 0 turns them off
    /// </summary>
    internal static int JPEG_SET_QUANT(UnmanJPEG* p, short quant)
    {
        if (quant < 0 || quant > 100) return -1;
        p->m_nQuant = quant;
        return 0;
    }

    /// <summary>
    /// keeps the caller's bitmap and its size
    /// </summary>
    internal static int JPEG_SET_BITMAP_POINTER(UnmanJPEG* p, void* pBitmap, int nWidth, int nHeight)
    {
        p->m_pBitmap = pBitmap;
        p->m_nBitmapX = nWidth;
        p->m_nBitmapY = nHeight;
        return 0;
    }

    /// <summary>
    /// keeps the caller's memory for the JFIF planes and the sampling factors
    /// </summary>
    internal static int JPEG_SET_JFIF_BITMAP_POINTER(UnmanJPEG* p, void* pcResultMem, byte* pcSubsampling)
    {
        p->m_pcResultMem = pcResultMem;
        p->m_pcSubsampling = pcSubsampling;
        return 0;
    }

    /// <summary>
    /// 0 (JFIF planes), 8, 24 or 32 bits; 0 top-down or 1 bottom-up
    /// </summary>
    internal static int JPEG_INIT(UnmanJPEG* p, byte ImageFormat, byte ImageOrientation)
    {
        if ((ImageFormat != 0 && ImageFormat != 8 && ImageFormat != 24 && ImageFormat != 32) || ImageOrientation > 1)
            return -1;
        p->m_nFormat = ImageFormat;
        p->m_nOrientation = ImageOrientation;
        return 0;
    }

    /// <summary>
    /// the size and physical size of the last image read
    /// </summary>
    internal static int GetImageSize(UnmanJPEG* p, int* nSizeX, int* nSizeY, int* nPhysX, int* nPhysY)
    {
        if (!p->m_bImageRead) return -1;
        *nSizeX = p->m_nSizeX;
        *nSizeY = p->m_nSizeY;
        *nPhysX = p->m_nPhysX;
        *nPhysY = p->m_nPhysY;
        return 0;
    }

    /// <summary>
    /// The decode behind JPEG, JPEG_P and JPEG_MULTIPART: LibJpeg.NET reads baseline and
    /// progressive images, restart markers, repeated tables and one scan per component alike.
    /// </summary>
    static short Decode(UnmanJPEG* p, byte* pcData, int nDataSize)
    {
        if (pcData == null || nDataSize <= 0) return -1;
        jpeg_decompress_struct cinfo = new jpeg_decompress_struct(new jpeg_error_mgr());
        try
        {
            // the standard tables go first, so that tables the image carries replace them
            if (p->m_nQuant != 0)
            {
                cinfo.jpeg_stdio_src(new MemoryStream(StandardTables(p->m_nQuant)));
                cinfo.jpeg_read_header(false);
            }
            cinfo.jpeg_stdio_src(new UnmanagedMemoryStream(pcData, nDataSize));
            cinfo.jpeg_read_header(true);
            int nMaxH = 1;
            for (int c = 0; c < cinfo.Num_components; c++)
                nMaxH = Math.Max(nMaxH, cinfo.Comp_info[c].H_samp_factor);
            int nMcuX = 8 * nMaxH, nMcuY = 8 * cinfo.Max_v_samp_factor;
            p->m_nSizeX = cinfo.Image_width;
            p->m_nSizeY = cinfo.Image_height;
            p->m_nPhysX = (cinfo.Image_width + nMcuX - 1) / nMcuX * nMcuX;
            p->m_nPhysY = (cinfo.Image_height + nMcuY - 1) / nMcuY * nMcuY;
            p->m_bImageRead = true;
            if (p->m_nFormat == 0) ReadPlanes(p, cinfo, nMaxH);
            else if (p->m_pBitmap != null) ReadPixels(p, cinfo);
            return 0;
        }
        catch (Exception)
        {
            return -1;
        }
        finally
        {
            cinfo.jpeg_destroy();
        }
    }

    /// <summary>
    /// The tables that jpeg_set_quality makes at this level, as an abbreviated table stream.
    /// </summary>
    static byte[] StandardTables(int nQuality)
    {
        jpeg_compress_struct cinfo = new jpeg_compress_struct(new jpeg_error_mgr());
        MemoryStream tables = new MemoryStream();
        cinfo.jpeg_stdio_dest(tables);
        cinfo.In_color_space = J_COLOR_SPACE.JCS_RGB;
        cinfo.Input_components = 3;
        cinfo.jpeg_set_defaults();
        cinfo.jpeg_set_quality(nQuality, true);
        cinfo.jpeg_write_tables();
        return tables.ToArray();
    }

    /// <summary>
    /// Writes the image into the caller's bitmap: grey bytes, or B, G, R (and 255) a pixel, in DIB
    /// rows, cut to the bitmap.
    /// </summary>
    static void ReadPixels(UnmanJPEG* p, jpeg_decompress_struct cinfo)
    {
        int nBytes = p->m_nFormat / 8;
        cinfo.Out_color_space = nBytes == 1 || cinfo.Num_components == 1 ? J_COLOR_SPACE.JCS_GRAYSCALE : J_COLOR_SPACE.JCS_RGB;
        cinfo.jpeg_start_decompress();
        int nComp = cinfo.Output_components;
        int nStride = (p->m_nBitmapX * nBytes + 3) & ~3;
        int nWidth = Math.Min(cinfo.Output_width, p->m_nBitmapX);
        byte[][] row = { new byte[cinfo.Output_width * nComp] };
        while (cinfo.Output_scanline < Math.Min(cinfo.Output_height, p->m_nBitmapY))
        {
            int y = cinfo.Output_scanline;
            cinfo.jpeg_read_scanlines(row, 1);
            byte* pDst = (byte*)p->m_pBitmap + (long)(p->m_nOrientation == 0 ? y : p->m_nBitmapY - 1 - y) * nStride;
            for (int x = 0; x < nWidth; x++, pDst += nBytes)
            {
                // B, G, R from an R, G, B row; a grey row gives its one sample to all three
                int i = x * nComp;
                pDst[0] = row[0][i + nComp - 1];
                if (nBytes == 1) continue;
                pDst[1] = row[0][i + nComp / 2];
                pDst[2] = row[0][i];
                if (nBytes == 4) pDst[3] = 255;
            }
        }
    }

    /// <summary>
    /// Writes the components as the file stores them, plane after plane, one byte a sample, and
    /// their sampling factors.
    /// </summary>
    static void ReadPlanes(UnmanJPEG* p, jpeg_decompress_struct cinfo, int nMaxH)
    {
        int nComps = cinfo.Num_components, nMaxV = cinfo.Max_v_samp_factor;
        if (p->m_pcSubsampling != null)
        {
            for (int c = 0; c < 4; c++)
            {
                p->m_pcSubsampling[2 * c] = (byte)(c < nComps ? cinfo.Comp_info[c].H_samp_factor : 0);
                p->m_pcSubsampling[2 * c + 1] = (byte)(c < nComps ? cinfo.Comp_info[c].V_samp_factor : 0);
            }
        }
        if (p->m_pcResultMem == null) return;
        cinfo.Raw_data_out = true;
        cinfo.Do_fancy_upsampling = false;
        cinfo.jpeg_start_decompress();
        // one iMCU row: 8 rows of blocks for each vertical sampling step of a component
        byte[][][] data = new byte[nComps][][];
        for (int c = 0; c < nComps; c++)
        {
            data[c] = new byte[8 * cinfo.Comp_info[c].V_samp_factor][];
            for (int y = 0; y < data[c].Length; y++)
                data[c][y] = new byte[p->m_nPhysX * cinfo.Comp_info[c].H_samp_factor / nMaxH];
        }
        for (int nRow = 0; cinfo.Output_scanline < cinfo.Output_height; nRow++)
        {
            cinfo.jpeg_read_raw_data(data, 8 * nMaxV);
            byte* pPlane = (byte*)p->m_pcResultMem;
            for (int c = 0; c < nComps; c++)
            {
                int nWidth = data[c][0].Length, nRows = data[c].Length;
                for (int y = 0; y < nRows; y++)
                    Marshal.Copy(data[c][y], 0, (IntPtr)(pPlane + (long)(nRow * nRows + y) * nWidth), nWidth);
                pPlane += (long)nWidth * (p->m_nPhysY * cinfo.Comp_info[c].V_samp_factor / nMaxV);
            }
        }
    }
}
