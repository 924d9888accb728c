/* A stand-in for the face-capture camera's native library FaceCapture.dll (005 RSFaceSDK): one camera
   that reports its version and, once started, delivers blank 640x480 BGR frames with no faces to the
   capture callback, ten a second, until uninit. Build: gcc -shared -fPIC -O2 -o libFaceCapture.so FaceCapture.c -lpthread */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef struct { int nWidth, nHeight, nPitch, nFormat, nBufLength; void *pData; } LPXImage;
typedef int (*CapFrameCallBackFun)(void *obj, void *imgArr, int faceCnt, void *capResult);

typedef struct {
    int open, running;
    CapFrameCallBackFun cb;
    void *obj;
    pthread_t thread;
    LPXImage frame;
} Camera;

static Camera cam; /* the one camera on the bus */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int rsFaceCaptureInit(void **handle)
{
    int rc = 1; /* busy: already opened */
    pthread_mutex_lock(&lock);
    if (!cam.open) {
        memset(&cam, 0, sizeof cam);
        cam.frame.nWidth = 640; cam.frame.nHeight = 480; cam.frame.nPitch = 640 * 3;
        cam.frame.nFormat = 1; /* BGR888 */
        cam.frame.nBufLength = 640 * 480 * 3;
        cam.frame.pData = calloc(1, cam.frame.nBufLength); /* a blank (black) frame */
        cam.open = 1;
        rc = 0;
    }
    pthread_mutex_unlock(&lock);
    *handle = rc == 0 ? &cam : NULL;
    return rc;
}

const char *rsFaceCaptureVersion(void *handle)
{
    return handle == &cam && cam.open ? "FaceCapture stand-in 1.0.0" : "";
}

int rsFaceSetCaptureFrameCallback(void *handle, CapFrameCallBackFun cb, void *obj)
{
    if (handle != &cam || !cam.open || cb == NULL) return 1;
    cam.cb = cb;
    cam.obj = obj;
    return 0;
}

static void *capture(void *unused)
{
    while (cam.running) {
        cam.cb(cam.obj, &cam.frame, 0, NULL);
        usleep(100000);
    }
    return NULL;
}

int rsFaceCaptureStart(void *handle)
{
    int rc = 1;
    pthread_mutex_lock(&lock);
    if (handle == &cam && cam.open && cam.cb != NULL && !cam.running) {
        cam.running = 1;
        rc = pthread_create(&cam.thread, NULL, capture, NULL) == 0 ? 0 : (cam.running = 0, 2);
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

/* The caller passes its handle variable out, so this releases the one camera and clears the handle. */
int rsFaceCaptureUnInit(void **handle)
{
    pthread_mutex_lock(&lock);
    int rc = cam.open ? 0 : 1;
    int wasRunning = cam.running;
    cam.running = 0;
    pthread_mutex_unlock(&lock);
    if (wasRunning) pthread_join(cam.thread, NULL);
    pthread_mutex_lock(&lock);
    if (cam.open) { free(cam.frame.pData); cam.frame.pData = NULL; cam.open = 0; cam.cb = NULL; }
    pthread_mutex_unlock(&lock);
    *handle = NULL;
    return rc;
}
