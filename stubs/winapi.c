/* Stand-in for the Windows DLL functions that the program P/Invokes (user32, winmm, kernel32).
   The Windows host is not rebuilt: each function does nothing and answers a neutral success. */
#include <string.h>

int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wParam, int lParam) { return 0; }
int LockWindowUpdate(void *hwnd) { return 1; }
unsigned int RegisterHotKey(void *hwnd, unsigned int id, unsigned int modifiers, unsigned int vk) { return 1; }
unsigned int UnregisterHotKey(void *hwnd, unsigned int id) { return 1; }
short GetKeyState(int keyCode) { return 0; }
int mciSendString(const char *command, char *returnString, int returnLength, int callback) { return 0; }

/* Paths have no short form here: the long path is handed back as it is. */
int GetShortPathName(const char *longPath, char *shortPath, int bufferSize)
{
    int length = (int)strlen(longPath);
    if (shortPath != 0 && bufferSize > length)
    {
        memcpy(shortPath, longPath, length + 1);
    }
    return length;
}
