/* Stand-in for Windows' user32 system-menu calls, built into libuser32.so beside the viewer: GetSystemMenu,
   InsertMenu, ModifyMenu and AppendMenu keep each window's system-menu items as Windows would, and
   GetMenuState reads an item's flags back (MF_CHECKED 0x8). */
#include <string.h>

#define MF_BYPOSITION 0x400
#define MENUS 64
#define ITEMS 64

typedef struct { int id; int flags; char text[128]; } Item;
typedef struct { void *hwnd; int count; Item items[ITEMS]; } Menu;

static Menu menus[MENUS];

void *GetSystemMenu(void *hWnd, int bRevert)
{
    int i = 0;
    while (i < MENUS && menus[i].hwnd && menus[i].hwnd != hWnd)
        i++;
    if (i == MENUS)
        return 0;
    menus[i].hwnd = hWnd;
    if (bRevert)
        menus[i].count = 0;
    return bRevert ? 0 : &menus[i];
}

/* The index of the item at a position or with a command id; -1 when there is none. */
static int Find(Menu *menu, int uPosition, int uFlags)
{
    int i;
    if (uFlags & MF_BYPOSITION)
        return uPosition < menu->count ? uPosition : -1;
    for (i = 0; i < menu->count; i++)
        if (menu->items[i].id == uPosition)
            return i;
    return -1;
}

static void Set(Item *item, int uFlags, int uIDNewItem, const char *lpNewItem)
{
    item->id = uIDNewItem;
    item->flags = uFlags & ~MF_BYPOSITION;
    strncpy(item->text, lpNewItem ? lpNewItem : "", sizeof item->text - 1);
    item->text[sizeof item->text - 1] = 0;
}

/* Inserts before the item named; where there is none, at the end. */
int InsertMenu(Menu *hMenu, int uPosition, int uFlags, int uIDNewItem, const char *lpNewItem)
{
    int at;
    if (!hMenu || hMenu->count == ITEMS)
        return 0;
    at = Find(hMenu, uPosition, uFlags);
    if (at < 0)
        at = hMenu->count;
    memmove(&hMenu->items[at + 1], &hMenu->items[at], (hMenu->count - at) * sizeof(Item));
    hMenu->count++;
    Set(&hMenu->items[at], uFlags, uIDNewItem, lpNewItem);
    return 1;
}

int AppendMenu(Menu *hMenu, int uFlags, int uIDNewItem, const char *lpNewItem)
{
    return InsertMenu(hMenu, hMenu ? hMenu->count : 0, uFlags | MF_BYPOSITION, uIDNewItem, lpNewItem);
}

int ModifyMenu(Menu *hMenu, int uPosition, int uFlags, int uIDNewItem, const char *lpNewItem)
{
    int at = hMenu ? Find(hMenu, uPosition, uFlags) : -1;
    if (at < 0)
        return 0;
    Set(&hMenu->items[at], uFlags, uIDNewItem, lpNewItem);
    return 1;
}

int GetMenuState(Menu *hMenu, int uId, int uFlags)
{
    int at = hMenu ? Find(hMenu, uId, uFlags) : -1;
    return at < 0 ? -1 : hMenu->items[at].flags;
}
