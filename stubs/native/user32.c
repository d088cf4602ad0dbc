/* Stand-in for Windows user32.dll (built as libuser32.so beside the exes). Plain stand-ins that let
   the code run under Mono, where windows are not Win32 windows:
   - GetWindowLong / SetWindowLong (002, 006: MDI client border styles): the values are kept per
     window and index, so a GetWindowLong reads back what SetWindowLong stored (0 at first);
   - SetWindowPos: accepted, nothing moves;
   - RegisterWindowMessage (007's clsWindowMessaging, also used by 002): one number per name in
     0xC000..0xFFFF, the same for the same name (case-insensitive) in every process, as it comes
     from the name itself;
   - FindWindow: no Win32 window exists here, so none is found (NULL);
   - PostMessage: accepted (TRUE), no Win32 receiver exists here;
   - ExitWindowsEx (007 after an install): reports success without shutting the machine down. */
#include <stdint.h>
#include <stdio.h>
#include <ctype.h>

struct slot { intptr_t hwnd; int index; int value; };
static struct slot slots[256];
static int nslots;

static struct slot *find(intptr_t hwnd, int index, int add)
{
	int i;
	for (i = 0; i < nslots; i++) if (slots[i].hwnd == hwnd && slots[i].index == index) return &slots[i];
	if (!add) return NULL;
	if (nslots == 256) nslots = 0;
	slots[nslots].hwnd = hwnd;
	slots[nslots].index = index;
	slots[nslots].value = 0;
	return &slots[nslots++];
}

int GetWindowLong(intptr_t hwnd, int index)
{
	struct slot *s = find(hwnd, index, 0);
	return s ? s->value : 0;
}

int SetWindowLong(intptr_t hwnd, int index, int value)
{
	struct slot *s = find(hwnd, index, 1);
	int old = s->value;
	s->value = value;
	return old;
}

int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned flags) { return 1; }

intptr_t RegisterWindowMessage(const char *name)
{
	/* FNV-1a over the lower-cased name (UTF-8 from Mono), folded into the registered range */
	uint32_t h = 2166136261u;
	const unsigned char *p = (const unsigned char *)name;
	if (!name || !*name) return 0;
	for (; *p; p++) h = (h ^ (uint32_t)tolower(*p)) * 16777619u;
	return 0xC000 + (h % 0x4000);
}

intptr_t FindWindow(const char *cls, const char *title) { return 0; }

intptr_t PostMessage(intptr_t hwnd, intptr_t msg, int wparam, int lparam) { return 1; }

int ExitWindowsEx(int flags, int reason)
{
	fprintf(stderr, "ExitWindowsEx(0x%x): shutdown/restart requested (stand-in: not performed)\n", flags);
	return 1;
}
