/*
 * Exercises FaceCaptureSDK's frame callback and its refusals. The first test starts capture and
 * waits up to five seconds for the callback to set a ManualResetEventSlim. It then checks the
 * converted image's width, a face count of zero and 16 zero bytes of pixel data. The second test
 * shows that a null callback gets -2 and that, before the first instance calls Unit, a second
 * instance reports an empty version and gets -1. Unit runs in finally, so a failed assertion still
 * ends the session.
 */
using System;
using System.Threading;
using RSFaceSDK;
using Xunit;

namespace Libraries.Tests
{
    public class FaceCaptureTests
    {
        [Fact]
        public void CaptureSessionDeliversFramesToTheCallback()
        {
            LPXImage img = default;
            int faces = -1;
            var got = new ManualResetEventSlim();
            var sdk = new FaceCaptureSDK((obj, imgArr, faceCnt, capResult) =>
            {
                img = TypeConver.ToLPXImage(imgArr);
                // faceCnt sizes the array conversion, so zero faces converts to an empty array and
                // Length is 0.
                faces = TypeConver.ToRSCapResultArray(capResult, faceCnt).Length;
                got.Set();
                return 0;
            });
            try
            {
                Assert.NotEqual(string.Empty, sdk.GetVersion());
                Assert.Equal(0, sdk.StartFaceCapture(IntPtr.Zero));
                Assert.True(got.Wait(5000));
                Assert.Equal(640, img.nWidth);
                Assert.Equal(0, faces);
                Assert.Equal(new byte[16], TypeConver.ToByteArray(img.pData, 16));
            }
            finally { sdk.Unit(); }
        }

        [Fact]
        public void BusyCameraAndMissingCallbackAreRefused()
        {
            var first = new FaceCaptureSDK(null);
            try
            {
                Assert.Equal(-2, first.StartFaceCapture(IntPtr.Zero));
                var second = new FaceCaptureSDK((a, b, c, d) => 0);
                Assert.Equal(string.Empty, second.GetVersion());
                Assert.Equal(-1, second.StartFaceCapture(IntPtr.Zero));
            }
            finally { first.Unit(); }
        }
    }
}
