/* Stand-in for Windows setupapi.dll (built as libsetupapi.so beside the exes): the SetupDi calls
   of 008's DeviceInfo.cs, listing the present devices of a setup class from a device-list file
   instead of the machine's hardware.
   The file is setupapi-devices.txt beside the running .exe (UTF-8): one friendly name a line,
   e.g. "USB Serial Port (COM3)", grouped under a class header such as [Ports] (lines before any
   header belong to Ports); blank lines and lines starting with ';' are skipped. No file: no devices.
   Known classes: Ports, USB, Bluetooth, Modem (names case-insensitive, GUIDs as Windows has them). */
#include "stubutil.h"

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_DATA 13

static const struct { const char *name; uint8_t guid[16]; } classes[] = {
	/* {4d36e978-e325-11ce-bfc1-08002be10318} */
	{ "Ports", { 0x78, 0xe9, 0x36, 0x4d, 0x25, 0xe3, 0xce, 0x11, 0xbf, 0xc1, 0x08, 0x00, 0x2b, 0xe1, 0x03, 0x18 } },
	/* {36fc9e60-c465-11cf-8056-444553540000} */
	{ "USB", { 0x60, 0x9e, 0xfc, 0x36, 0x65, 0xc4, 0xcf, 0x11, 0x80, 0x56, 0x44, 0x45, 0x53, 0x54, 0x00, 0x00 } },
	/* {e0cbf06c-cd8b-4647-bb8a-263b43f0f974} */
	{ "Bluetooth", { 0x6c, 0xf0, 0xcb, 0xe0, 0x8b, 0xcd, 0x47, 0x46, 0xbb, 0x8a, 0x26, 0x3b, 0x43, 0xf0, 0xf9, 0x74 } },
	/* {4d36e96d-e325-11ce-bfc1-08002be10318} */
	{ "Modem", { 0x6d, 0xe9, 0x36, 0x4d, 0x25, 0xe3, 0xce, 0x11, 0xbf, 0xc1, 0x08, 0x00, 0x2b, 0xe1, 0x03, 0x18 } },
};
#define NCLASSES (int)(sizeof classes / sizeof classes[0])

struct devset { uint8_t guid[16]; int n; char **names; };

/* SP_DEVINFO_DATA as Mono lays out 008's class: cbSize, ClassGuid, DevInst, then the 8-byte
   Reserved; 008 sets cbSize 28 (a 32-bit process's size), a 64-bit process has 32: both pass. */
struct devinfo { uint32_t cbSize; uint8_t ClassGuid[16]; int32_t DevInst; uint64_t Reserved; };

int SetupDiClassGuidsFromNameA(const char *name, uint8_t *guids, uint32_t size, uint32_t *req)
{
	int i;
	for (i = 0; i < NCLASSES; i++)
		if (name && strcasecmp(name, classes[i].name) == 0) {
			if (req) *req = 1;
			if (size < 1 || !guids) return 0; /* ERROR_INSUFFICIENT_BUFFER: the size is in *req */
			memcpy(guids, classes[i].guid, 16);
			return 1;
		}
	if (req) *req = 0; /* no such class: success with no GUIDs, as Windows answers */
	return 1;
}

void *SetupDiGetClassDevsA(const uint8_t *guid, uint32_t enumerator, void *hwnd, uint32_t flags)
{
	char dir[PATH_MAX], file[PATH_MAX + 32], *text, *p;
	const char *cls = "Ports";
	struct devset *set;
	int i;
	if (!guid) return (void *)(intptr_t)-1;
	set = calloc(1, sizeof *set);
	memcpy(set->guid, guid, 16);
	exe_dir(dir);
	snprintf(file, sizeof file, "%s/setupapi-devices.txt", dir);
	text = read_file(file);
	for (p = text; p && *p;) {
		char *le = strpbrk(p, "\r\n");
		const char *b = p, *e;
		if (!le) le = p + strlen(p);
		e = le;
		trim(&b, &e);
		if (b < e && *b == '[') {
			static char sec[64];
			const char *c = memchr(b, ']', e - b);
			snprintf(sec, sizeof sec, "%.*s", (int)((c ? c : e) - b - 1), b + 1);
			cls = sec;
		} else if (b < e && *b != ';') {
			for (i = 0; i < NCLASSES; i++)
				if (strcasecmp(cls, classes[i].name) == 0 && memcmp(classes[i].guid, guid, 16) == 0) {
					set->names = realloc(set->names, (set->n + 1) * sizeof(char *));
					set->names[set->n++] = strndup(b, e - b);
				}
		}
		p = le;
		while (*p == '\r' || *p == '\n') p++;
	}
	free(text);
	return set;
}

int SetupDiEnumDeviceInfo(struct devset *set, uint32_t index, struct devinfo *data)
{
	if (!set || set == (void *)(intptr_t)-1 || !data || (data->cbSize != 28 && data->cbSize != 32)) return 0;
	if (index >= (uint32_t)set->n) return 0; /* ERROR_NO_MORE_ITEMS */
	memcpy(data->ClassGuid, set->guid, 16);
	data->DevInst = (int32_t)index + 1;
	return 1;
}

int SetupDiGetDeviceRegistryPropertyA(struct devset *set, struct devinfo *data, uint32_t prop, uint32_t regType, char *buf, uint32_t size, uint32_t *required)
{
	const char *name, *par;
	size_t n;
	if (!set || !data || data->DevInst < 1 || data->DevInst > set->n) return 0;
	name = set->names[data->DevInst - 1];
	n = strlen(name);
	if (prop == 0) { /* SPDRP_DEVICEDESC: the name without its "(COMn)" */
		par = strrchr(name, '(');
		if (par) { n = par - name; while (n > 0 && name[n - 1] == ' ') n--; }
	} else if (prop != 12) /* SPDRP_FRIENDLYNAME */
		return 0;
	if (required) *required = (uint32_t)n + 1;
	if (!buf || size < n + 1) return 0;
	memcpy(buf, name, n);
	buf[n] = 0;
	return 1;
}

int SetupDiDestroyDeviceInfoList(struct devset *set)
{
	int i;
	if (!set || set == (void *)(intptr_t)-1) return 0;
	for (i = 0; i < set->n; i++) free(set->names[i]);
	free(set->names);
	free(set);
	return 1;
}
