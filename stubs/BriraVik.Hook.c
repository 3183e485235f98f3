/* Stand-in for the native window hook library BriraVik.Hook.dll (Windows only), built by
   BriraVik.csproj with the machine's C compiler. It accepts the window to deliver messages to and
   starts and stops the listener; no window events exist here, so it never sends a message. */
#include <stdint.h>

static void *deliverTo;
static unsigned int messageId;
static int listening;

int InitMessagingProtocol(void *hwndToDeliverMessageTo, unsigned int request)
{
    deliverTo = hwndToDeliverMessageTo;
    messageId = request;
    return messageId != 0;
}

int StartWindowListener(void)
{
    listening = messageId != 0;
    return listening;
}

int ShutdownAllHooks(void)
{
    listening = 0;
    messageId = 0;
    deliverTo = 0;
    return 1;
}
