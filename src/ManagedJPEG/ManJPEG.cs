using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Microsoft.VisualC;

namespace ManagedJPEG
{
    /// <summary>
    /// Class for Managed JPEG 
    /// </summary>
    public class ManJPEG : IDisposable
    {
        // these 3 methods are C++/CLR INTERFACE
        /// <summary>
        /// constructor
        /// </summary>
        public unsafe ManJPEG()
        {
            UnmanJPEG* nativeObject = (UnmanJPEG*)Module1.@new((ulong)sizeof(UnmanJPEG));
            // bConstructed is set only when the try block completes. If anything throws before
            // that, the finally block frees the new allocation.
            bool bConstructed = false;
            try
            {
                if (nativeObject != null)
                {
                    this.g_pUJPEG = Module1.Construct(nativeObject);
                    bConstructed = true;
                }
                else
                {
                    // When the allocation returns null, g_pUJPEG stays null. ReleaseObject then
                    // skips freeing, and every later call passes a null pointer on.
                    this.g_pUJPEG = null;
                    bConstructed = true;
                }
            }
            finally
            {
                if (!bConstructed)
                {
                    Module1.delete(nativeObject);
                }
            }
            // By this point g_pUJPEG owns the allocation, and from here on only ReleaseObject
            // frees it.
            Module1.SetDefaults(this.g_pUJPEG);
            // Starting false lets ReleaseObject free the native object exactly once.
            this.g_bDisposed = false;
        }

        /// <summary>
        /// Repeated calls do nothing after the first release, because of the guard in
        /// ReleaseObject.
        /// </summary>
        private void ReleaseOnDestruct()
        {
            this.ReleaseObject();
        }

        /// <summary>
        /// This has the same effect as ReleaseOnDestruct, and the same guard applies.
        /// </summary>
        private void ReleaseOnFinalize()
        {
            this.ReleaseObject();
        }

        /// <summary>
        /// finalizer: frees the native object of a decoder that was never disposed
        /// </summary>
        ~ManJPEG()
        {
            ReleaseOnFinalize();
        }

        /// <summary>
        /// external JPEG call for multi marker images
        /// </summary>
        unsafe public short JPEG_MULTIPART(byte* pcData, int nDataSize) { return Module1.JPEG_MULTIPART(g_pUJPEG, pcData, nDataSize); }
        /// <summary>
        /// external JPEG call for progressive images
        /// </summary>
        unsafe public short JPEG_P(byte* pcData, int nDataSize) { return Module1.JPEG_P(g_pUJPEG, pcData, nDataSize); }
        /// <summary>
        /// external JPEG call for decoding a JPEG image
        /// 
        /// it expects a pointer to raw data and its length
        /// </summary>
        unsafe public short JPEG(byte* data, int nDataSize) { return Module1.JPEG(this.g_pUJPEG, data, nDataSize); }

        /// <summary>
        /// Image quality level
        /// </summary>
        unsafe public int JPEG_SET_QUANT(short quant) { return Module1.JPEG_SET_QUANT(g_pUJPEG, quant); }

        /// <summary>
        /// Call this to set the bitmap pointer
        /// </summary>
        unsafe public int JPEG_SET_BITMAP_POINTER(void* pBitmap, int nWidth, int nHeight)
        {
            // This class never frees pBitmap, so ownership of that memory stays with the caller.
            return Module1.JPEG_SET_BITMAP_POINTER(g_pUJPEG, pBitmap, nWidth, nHeight);
        }

        /// <summary>
        /// Call this to set the bitmap pointer for    JFIF JPEG_INIT with our own representation
        /// </summary>
        unsafe public int JPEG_SET_JFIF_BITMAP_POINTER(void* pcResultMem, byte* pcSubsampling)
        {
            // Neither pointer is freed or copied here, so the caller keeps ownership of both
            // buffers.
            return Module1.JPEG_SET_JFIF_BITMAP_POINTER(g_pUJPEG, pcResultMem, pcSubsampling);
        }

        /// <summary>
        /// initialise with the image format and orientation
        /// </summary>
        unsafe public int JPEG_INIT(byte ImageFormat, byte ImageOrientation) { return Module1.JPEG_INIT(g_pUJPEG, ImageFormat, ImageOrientation); }

        /// <summary>
        /// reads the image size and the physical size
        /// </summary>
        unsafe public int GetImageSize(int* nSizeX, int* nSizeY, int* nPhysX, int* nPhysY)
        {
            // None of the four output pointers is checked here, so callers must pass valid ones.
            return Module1.GetImageSize(g_pUJPEG, nSizeX, nSizeY, nPhysX, nPhysY);
        }

        /// <summary>
        /// Call this to clean off your memory usage
        /// </summary>
        public void JPEG_DISPOSE()
        {
            // This gives the same result as Dispose(): release first, then stop finalization.
            ReleaseObject();
            System.GC.SuppressFinalize(this);
        }

        unsafe void ReleaseObject()
        {
            // The guard covers a null allocation and any second call, so the native block is never
            // freed twice.
            if (g_pUJPEG != null && !g_bDisposed)
            {
                // ReleaseBuffers and Destruct both run while the native object is still allocated,
                // before delete.
                Module1.ReleaseBuffers(g_pUJPEG);
                if (g_pUJPEG != null) { Module1.Destruct(g_pUJPEG); Module1.delete(g_pUJPEG); }
                // Clearing the pointer and setting the flag makes every later release a no-op.
                g_pUJPEG = null;
                g_bDisposed = true;
            }
        }

        /// <summary>
        /// On .NET 4.0 this attribute lets the method see corrupted-state exceptions such as access
        /// violations.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDispose)
        {
            // Both branches release the native object, so it is freed whether or not disposal is
            // explicit.
            if (bDispose)
            {
                ReleaseObject();
            }
            else
            {
                ReleaseObject();
            }
        }

        /// <summary>
        /// called by .NET
        /// </summary>
        public void Dispose()
        {
            // Release runs first, and finalization is suppressed only after it returns.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // private C++ interface members
        private unsafe UnmanJPEG* g_pUJPEG; 		// the UnmanJPEG data structure
        /// <summary>
        /// This is set only by ReleaseObject, once the native block is freed.
        /// </summary>
        private bool g_bDisposed;		// avoid multiple releases
    };
}
