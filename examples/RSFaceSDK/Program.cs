// Example host of RSFaceSDK: opens the camera, captures for two seconds, prints each frame's size and faces.
using System;
using System.Threading;
using RSFaceSDK;

static class Program
{
    /// <summary>
    /// Callback count, raised with Interlocked so that increments from OnFrame stay atomic; Main
    /// prints the total at the end.
    /// </summary>
    static int frames;

    static int OnFrame(IntPtr obj, IntPtr imgArr, int faceCnt, IntPtr capResult)
    {
        LPXImage img = TypeConver.ToLPXImage(imgArr);
        RSCapResult[] faces = TypeConver.ToRSCapResultArray(capResult, faceCnt);
        // Only the first three callbacks print a line; every later one is just counted.
        if (Interlocked.Increment(ref frames) <= 3)
            Console.WriteLine($"frame {img.nWidth}x{img.nHeight} {img.nFormat}, faces: {faces.Length}");
        return 0;
    }

    static int Main()
    {
        var sdk = new FaceCaptureSDK(OnFrame);
        Console.WriteLine("version: " + sdk.GetVersion());
        // The start code is printed and also becomes the process exit code.
        int rc = sdk.StartFaceCapture(IntPtr.Zero);
        Console.WriteLine("start: " + rc);
        Thread.Sleep(2000);
        sdk.Unit();
        Console.WriteLine("frames: " + frames);
        return rc;
    }
}
