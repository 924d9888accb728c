/*
 * Wraps a native face-capture library for managed callers and turns the raw data it hands back
 * into managed values. The constructor initializes a native handle and keeps the caller's
 * callback. StartFaceCapture registers that callback with the handle and then starts capture, and
 * Unit releases the handle. The initState field is shared by these methods: the others run only
 * while it is 0. The native side then calls the callback with pointers to an image and to an array
 * of capture results, which TypeConver copies into LPXImage, RSCapResult[] and byte[] values.
 */
using System;
using System.Runtime.InteropServices;

namespace RSFaceSDK
{
    ///人脸抓拍回调函数声明定义
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int CapFrameCallBackFun(
        IntPtr obj, IntPtr imgArr, int faceCnt, IntPtr capResult);

    ///　RGBImage格式定义
    public enum ImageFormat
    {
        XPF_PIX_FORMAT_GRAY = 0, //!< 灰度图
        XPF_PIX_FORMAT_BGR888 = 1, //!< BGR888
        XPF_PIX_FORMAT_NV21 = 2, //!< NV21
        XPF_PIX_FORMAT_BGRA8888 = 3, //!< BGRA8888
        XPF_PIX_FORMAT_NV12 = 4, //!< NV12
        XPF_PIX_FORMAT_YUV_I420 = 5, //!< I420
        XPF_PIX_FORMAT_YV12 = 6, //!< YV12
        XPF_PIX_FORMAT_YUV_422P = 7, //!< yuv422p
        XPF_PIX_FORMAT_BIN_JPEG = 8, //!< 二进制JPEG
        XPF_PIX_FORMAT_BIN_PNG = 9, //!< 二进制PNG
    } 

    /// <summary>
    /// 图像结构体定义
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LPXImage
    {
        public int nWidth;
        public int nHeight;
        public int nPitch;
        public ImageFormat nFormat;
        public int nBufLength;
        public IntPtr pData;
    }

    /// <summary>
    /// 人脸抓拍结果结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSCapResult
    {
        public int version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string uuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string capture_at;
        public int track_id;
        public int direction;
        public int img_width;
        public int img_height;
        public int face_left;
        public int face_top;
        public int face_width;
        public int face_height;
        public float face_score;
        public float face_front;
        public float face_blur;
        public int face_age;
        public int face_gender;
        public int face_liveness;
        public float confidence_value;
    };

    /** FaceCaptureSdk 类 */
    public class FaceCaptureSDK:UsbFaceDll.FaceCapture
    {
        private IntPtr rsHandle;
        private int initState;
        /// <summary>
        /// The field keeps the delegate reachable for as long as this instance lives, which native
        /// code calling it later depends on.
        /// </summary>
        private CapFrameCallBackFun CapFrameCall;
        
        /** FaceCaptureSdk 构造函数 */
        public FaceCaptureSDK(CapFrameCallBackFun CapFrameCall)
        {
            // The native call writes the handle through the out parameter, and a return of 0 means
            // success; any other value is kept in initState and blocks the other methods.
            initState = rsFaceCaptureInit(out rsHandle);
            if (initState == 0){
                this.CapFrameCall = CapFrameCall;
                Console.WriteLine("RSFace Init success!!!");
            }
        }

        /** 获取SDK版本号 */
        public string GetVersion()
        {
            if (initState != 0) {
                return String.Empty;
            }
            IntPtr ptr = rsFaceCaptureVersion(rsHandle);
            return Marshal.PtrToStringAnsi(ptr).ToString();
        }

        /** 释放SDK相关资源 */
        public void Unit()
        {  
            // After uninit initState is left nonzero, so the instance no longer reports itself
            // initialized.
            int unInitState = rsFaceCaptureUnInit(out rsHandle);
            // After a successful uninit, initState becomes -1, so GetVersion then returns an empty
            // string and StartFaceCapture returns -1.
            initState = (unInitState == 0) ? -1 : unInitState;
            if (unInitState == 0) {
                Console.WriteLine("RSFace Uninit Success!!!");
            }
        }

        /** 启动摄像头，开始抓拍 */
        public int StartFaceCapture(IntPtr obj)
        {
            if (initState != 0) {
                return -1;
            }
            // 设置抓拍回调函数
            int setCb = rsFaceSetCaptureFrameCallback(rsHandle, this.CapFrameCall, obj);
            int start = rsFaceCaptureStart(rsHandle);
            if (setCb == 0 && start == 0) {
                Console.WriteLine("RSFace StartCapturen success!!!");
                return 0;
            }
            // Returns -2 when either native call reported nonzero, and -1 above when the SDK was
            // not initialized.
            return -2;    
        }
    }

    /** TypeConver类 */
    public class TypeConver
    {
        ///　图像转化
        public static LPXImage ToLPXImage(IntPtr imgArr)
        {
            LPXImage lpxImage = new LPXImage();
            lpxImage = (LPXImage)Marshal.PtrToStructure(imgArr, typeof(LPXImage));
            return lpxImage;
        }

        ///　人脸数据转化
        public static RSCapResult[] ToRSCapResultArray(IntPtr capResult, int faceCnt)
        {
            // A faceCnt of 0 gives an empty array, and a negative count throws OverflowException.
            RSCapResult[] rsCapResult = new RSCapResult[faceCnt];
            for (int i = 0; i < faceCnt; i++) {
                int len = Marshal.SizeOf(typeof(RSCapResult));
                // Records are read as contiguous structs at a stride of the marshaled size, so
                // with len = L the third face (i = 2) starts at capResult + 2L.
                IntPtr ptr = (IntPtr)((Int64)capResult + i * len);
                rsCapResult[i] = (RSCapResult)Marshal.PtrToStructure(ptr, typeof(RSCapResult));
            }
            return rsCapResult;
        }

        /// 将IntPtr数据转为C#数组
        public static byte[] ToByteArray(IntPtr data, int length)
        {
            byte[] retByteArr = new byte[length];
            // Copies exactly length bytes from unmanaged memory, so length must not exceed the
            // native buffer, for example nBufLength of an image.
            Marshal.Copy(data, retByteArr, 0, length);
            return retByteArr;
        }
    }
}
