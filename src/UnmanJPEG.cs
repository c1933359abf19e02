/// <summary>
/// The ManJPEG constructor allocates sizeof(UnmanJPEG), these 19272 bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 19272)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct UnmanJPEG {
    // Only unmanaged fields: the object lives in native memory. The rest of the Size is unused.
    internal byte m_nFormat;                // bits per pixel of the bitmap, 0 for the JFIF planes
    internal byte m_nOrientation;           // 0 top-down, 1 bottom-up
    internal short m_nQuant;                // quality level of the standard tables, 0 for none
    internal unsafe void* m_pBitmap;        // the caller's bitmap
    internal int m_nBitmapX, m_nBitmapY;    // its width and height in pixels
    internal unsafe void* m_pcResultMem;    // the caller's memory for the JFIF planes
    internal unsafe byte* m_pcSubsampling;  // the caller's 8 sampling factor bytes
    internal int m_nSizeX, m_nSizeY;        // the last image read
    internal int m_nPhysX, m_nPhysY;        // its size in whole MCUs
    internal bool m_bImageRead;
}
