/* Stand-in for the brand DLL brandyu.dll (built as libbrandyu.so beside the exes), called by
   PrineVio.BrandyMgr with CharSet.Unicode (strings are UTF-16 units, uint16_t here).
   It answers from a brand file, brandyu.ini, a plain INI file in UTF-8:

     [Brand]
     ID=1                     brand id (GetID, a byte)
     Description=...          GetDescription
     Logo=brandlogo.png       GetLogo: logo image; a relative path is taken from the brand file's folder
     Lang=it-IT               GetLang: the brand's language (culture name)
     ClockText=0x000000       GetClockColor: clock colours as Win32 COLORREF 0x00BBGGRR
     ClockBack=0xFFFFFF
     [Instruments]            GetInstrumentLangName: instrument name by id ...
     instrument_011=...
     [Instruments.it-IT]      ... overridden per culture (exact name, then the language part "it")
     instrument_011=...

   Where the file is: SetPath(path) names it (a folder means brandyu.ini inside it; a relative path
   is taken from the current directory, as Windows does); otherwise brandyu.ini beside the running
   .exe. Each call returns 0 (FALSE) when the file or the value is missing. */
#include "stubutil.h"
#include <sys/stat.h>

static char *brand_path; /* set by SetPath, or NULL */
static char *brand_text; /* the file, read once until FreeResources */
static char *brand_dir;

static const char *load(void)
{
	char dir[PATH_MAX], file[PATH_MAX + 32], *slash;
	struct stat st;
	if (brand_text) return brand_text;
	if (brand_path && *brand_path) {
		/* a folder holds brandyu.ini */
		if (stat(brand_path, &st) == 0 && S_ISDIR(st.st_mode))
			snprintf(file, sizeof file, "%s/brandyu.ini", brand_path);
		else
			snprintf(file, sizeof file, "%s", brand_path);
	} else {
		exe_dir(dir);
		snprintf(file, sizeof file, "%s/brandyu.ini", dir);
	}
	brand_text = read_file(file);
	if (!brand_text) return NULL;
	free(brand_dir);
	brand_dir = strdup(file);
	slash = strrchr(brand_dir, '/');
	if (slash) *slash = 0; else strcpy(brand_dir, ".");
	return brand_text;
}

static char *value(const char *sec, const char *key)
{
	const char *t = load();
	return t ? ini_get(t, sec, key) : NULL;
}

/* Copies UTF-8 s into the UTF-16 buffer of len units (terminator included); frees s. */
static unsigned char give(char *s, uint16_t *str, int len)
{
	int n;
	if (!s || !str || len <= 0) { free(s); return 0; }
	n = utf8_to_u16(s, -1, str, len - 1);
	str[n < len - 1 ? n : len - 1] = 0;
	free(s);
	return 1;
}

unsigned char SetPath(uint16_t **path)
{
	/* ref string with CharSet.Unicode: Mono passes a pointer to its UTF-16 pointer and frees
	   whatever pointer it finds there afterwards, so a fresh copy is handed back. */
	int n = 0;
	uint16_t *copy;
	free(brand_path);
	brand_path = NULL;
	free(brand_text);
	brand_text = NULL;
	if (!path || !*path) return 0;
	brand_path = slashes(u16_to_utf8(*path));
	while ((*path)[n]) n++;
	copy = malloc((n + 1) * sizeof(uint16_t));
	memcpy(copy, *path, (n + 1) * sizeof(uint16_t));
	*path = copy;
	return 1;
}

unsigned char GetID(unsigned char *id)
{
	char *s = value("Brand", "ID");
	if (!s || !id) { free(s); return 0; }
	*id = (unsigned char)strtoul(s, NULL, 0);
	free(s);
	return 1;
}

unsigned char GetDescription(uint16_t *str, int len) { return give(value("Brand", "Description"), str, len); }

unsigned char GetLang(uint16_t *str, int len) { return give(value("Brand", "Lang"), str, len); }

unsigned char GetLogo(uint16_t *str, int len)
{
	char *s = slashes(value("Brand", "Logo")), *full;
	if (!s) return 0;
	if (*s == '/' || !brand_dir) return give(s, str, len);
	full = malloc(strlen(brand_dir) + strlen(s) + 2);
	sprintf(full, "%s/%s", brand_dir, s);
	free(s);
	return give(full, str, len);
}

unsigned char GetClockColor(uint32_t *clrText, uint32_t *clrBk)
{
	char *t = value("Brand", "ClockText"), *b = value("Brand", "ClockBack");
	unsigned char ok = t && b && clrText && clrBk;
	if (ok) { *clrText = (uint32_t)strtoul(t, NULL, 0); *clrBk = (uint32_t)strtoul(b, NULL, 0); }
	free(t);
	free(b);
	return ok;
}

unsigned char GetInstrumentLangName(const uint16_t *instrument, const uint16_t *lang, uint16_t *dest, int len)
{
	char *id = u16_to_utf8(instrument), *cu = u16_to_utf8(lang), sec[128], *s = NULL, *dash;
	if (!id) { free(cu); return 0; }
	if (cu && *cu) {
		snprintf(sec, sizeof sec, "Instruments.%s", cu);
		s = value(sec, id);
		if (!s && (dash = strchr(sec, '-'))) { *dash = 0; s = value(sec, id); }
	}
	if (!s) s = value("Instruments", id);
	free(id);
	free(cu);
	return give(s, dest, len);
}

int FreeResources(void)
{
	free(brand_text);
	brand_text = NULL;
	return 1;
}
