/* Stand-in for the two user32.dll functions the program calls (Module1's DllImports), so that
   Form1 runs under Mono on Linux: there is no Windows device notification and no system sound. */
#include <stdint.h>

/* A non-zero handle: the registration "succeeds"; no WM_DEVICECHANGE ever arrives here. */
intptr_t RegisterDeviceNotification(intptr_t hRecipient, intptr_t NotificationFilter, int Flags)
{
    return 1;
}

/* The sound is reported as queued. */
int MessageBeep(unsigned int SoundType)
{
    return 1;
}
