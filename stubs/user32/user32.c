/*
 * Stand-in for the Windows hotkey API of User32.dll (RegisterHotKey, UnregisterHotKey), which
 * does not exist outside Windows. tortetro.exe.config maps User32.dll to this library
 * (libuser32.so, built by Tortetro/Tortetro.csproj with gcc into the install folder).
 * It keeps the (window, id) registrations as the API does; no key is really grabbed.
 * RegisterHotKey fails for an id already registered on that window, UnregisterHotKey for one
 * that is not registered.
 */
#include <stdint.h>

#define MAX_HOTKEYS 256

struct hotkey { intptr_t window; int id; int modifiers; int vk; };

static struct hotkey hotkeys[MAX_HOTKEYS];
static int count;

static int find(intptr_t window, int id)
{
    for (int i = 0; i < count; i++)
        if (hotkeys[i].window == window && hotkeys[i].id == id)
            return i;
    return -1;
}

int RegisterHotKey(intptr_t window, int id, int modifiers, int vk)
{
    if (find(window, id) >= 0 || count == MAX_HOTKEYS)
        return 0;
    hotkeys[count].window = window;
    hotkeys[count].id = id;
    hotkeys[count].modifiers = modifiers;
    hotkeys[count].vk = vk;
    count++;
    return 1;
}

int UnregisterHotKey(intptr_t window, int id)
{
    int i = find(window, id);
    if (i < 0)
        return 0;
    hotkeys[i] = hotkeys[--count];
    return 1;
}
