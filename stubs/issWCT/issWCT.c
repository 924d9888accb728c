/* A stand-in for the vendor's native issWCT.dll: only its string encryption pair (StringEncrypt /
   StringDecrypt), which the member-amount code calls (002 and 015 TON6AppContext, 018 DESHelper, 025 IssO2O).
   The vendor's algorithm is unknown, so this stand-in passes the string through unchanged: amounts are stored
   in clear. It has NO licence functions (InitPos, of_cyorderstr): the IssO2O dongle check still fails.
   Build (here): mkdir -p bin && cc -shared -fPIC -O2 -o bin/libissWCT.so issWCT.c */
#include <string.h>

static int copy(const char *source, char *buffer, int size)
{
    if (source == NULL || buffer == NULL || size <= 0) return 0;
    size_t n = strlen(source);
    if (n >= (size_t)size) { buffer[0] = '\0'; return 0; } /* does not fit: no usable result */
    memcpy(buffer, source, n + 1);
    return 1;
}

int StringEncrypt(const char *source, char *buffer, int size) { return copy(source, buffer, size); }

int StringDecrypt(const char *source, char *buffer, int size) { return copy(source, buffer, size); }
