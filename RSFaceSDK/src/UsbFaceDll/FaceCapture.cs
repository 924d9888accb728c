/*
 * Declares the stdcall entry points of FaceCapture.dll as protected static members, so derived
 * classes such as FaceCaptureSDK call them directly. Init and UnInit write the handle back through
 * an out parameter, and the callback delegate is passed to native code as a function pointer.
 */
using System;
using System.Runtime.InteropServices;
using RSFaceSDK;

namespace UsbFaceDll
{
    public class FaceCapture
    {
        [DllImport("FaceCapture.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int rsFaceCaptureInit(out IntPtr rsHandle);

        [DllImport("FaceCapture.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern IntPtr rsFaceCaptureVersion(IntPtr rsHandle);

        [DllImport("FaceCapture.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int rsFaceCaptureStart(IntPtr rsHandle);

        [DllImport("FaceCapture.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int rsFaceCaptureUnInit(out IntPtr rsHandle);

        [DllImport("FaceCapture.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int rsFaceSetCaptureFrameCallback(
            IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] CapFrameCallBackFun cb_func, IntPtr obj);
    }
}
