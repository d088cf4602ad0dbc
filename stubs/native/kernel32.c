/* Stand-in for Windows kernel32.dll (built as libkernel32.so beside the exes; Mono finds it for
   "kernel32" / "kernel32.dll"). Entry points the parts call:
   - GetPrivateProfileString / WritePrivateProfileString (007, CharSet.Ansi: Mono passes UTF-8) on
     real INI files with Windows' rules: section and key case-insensitive, default value, value
     trimmed, NULL section/key list the names, buffer truncation, NULL key/value delete on write.
   - GetLocaleInfo (008's country and language lists): GetLocaleInfoW for the CharSet.Unicode
     declaration (Mono tries the W name first), GetLocaleInfo for the ANSI one; answered from the
     locale table below (neutral LCIDs fall to their language's first country, as Windows does).
   - MultiByteToWideChar, WideCharToMultiByte, GetLastError, GetCurrentProcess. */
#include "stubutil.h"

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122

static __thread int last_error;

int GetLastError(void) { return last_error; }

void *GetCurrentProcess(void) { return (void *)(intptr_t)-1; }

/* ---------------------------------------------------------------- INI files */

struct names_ctx { const char *sec; char *buf; int size, used, trunc; };
static void names_add(struct names_ctx *x, const char *s, int l)
{
	if (x->trunc) return;
	if (x->used + l + 2 > x->size) {
		int room = x->size - 2 - x->used;
		if (room > 0) { memcpy(x->buf + x->used, s, room); x->used += room; }
		x->trunc = 1;
		return;
	}
	memcpy(x->buf + x->used, s, l);
	x->used += l;
	x->buf[x->used++] = 0;
}
static int sections_fn(void *c, const char *sec, int secl, const char *key, int keyl, const char *val, int vall)
{
	if (!key) names_add(c, sec, secl);
	return 0;
}
static int keys_fn(void *c, const char *sec, int secl, const char *key, int keyl, const char *val, int vall)
{
	struct names_ctx *x = c;
	if (key && eqi(sec, secl, x->sec)) names_add(x, key, keyl);
	return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
	char *path, *text, *val;
	int n;
	if (!ret || size <= 0) return 0;
	path = slashes(strdup(file ? file : ""));
	text = read_file(path);
	free(path);
	last_error = text ? 0 : ERROR_FILE_NOT_FOUND;
	if (!section || !key) {
		/* double-NUL-terminated list of section names, or of the keys of one section */
		struct names_ctx x = { section, ret, size, 0, 0 };
		if (size < 2) { ret[0] = 0; free(text); return 0; }
		if (text) ini_walk(text, section ? keys_fn : sections_fn, &x);
		ret[x.used] = 0;
		ret[x.used + 1] = 0;
		free(text);
		if (x.trunc) { last_error = ERROR_INSUFFICIENT_BUFFER; return size - 2; }
		return x.used;
	}
	val = ini_get(text, section, key);
	free(text);
	if (!val) {
		const char *d = def ? def : "";
		int l = (int)strlen(d);
		while (l > 0 && d[l - 1] == ' ') l--;
		val = strndup(d, l);
	}
	n = (int)strlen(val);
	if (n > size - 1) { n = size - 1; last_error = ERROR_INSUFFICIENT_BUFFER; }
	memcpy(ret, val, n);
	ret[n] = 0;
	free(val);
	return n;
}

/* Line list of a file, for rewriting. */
struct lines { char **v; int n, cap; };
static void lines_insert(struct lines *l, int at, char *s)
{
	if (l->n == l->cap) { l->cap = l->cap ? l->cap * 2 : 16; l->v = realloc(l->v, l->cap * sizeof(char *)); }
	memmove(l->v + at + 1, l->v + at, (l->n - at) * sizeof(char *));
	l->v[at] = s;
	l->n++;
}
static void lines_remove(struct lines *l, int at)
{
	free(l->v[at]);
	memmove(l->v + at, l->v + at + 1, (l->n - at - 1) * sizeof(char *));
	l->n--;
}
/* Section name of a header line, or NULL. */
static int header_is(const char *line, const char *sec)
{
	const char *b = line, *e = line + strlen(line), *c;
	trim(&b, &e);
	if (b >= e || *b != '[') return 0;
	c = memchr(b, ']', e - b);
	b++;
	e = c ? c : e;
	trim(&b, &e);
	return sec == NULL || eqi(b, (int)(e - b), sec);
}
static int key_is(const char *line, const char *key)
{
	const char *b = line, *e = line + strlen(line), *eq;
	trim(&b, &e);
	if (b >= e || *b == ';' || *b == '[' || !(eq = memchr(b, '=', e - b))) return 0;
	e = eq;
	trim(&b, &e);
	return eqi(b, (int)(e - b), key);
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
	char *path, *text, *p, *line;
	struct lines l = { 0 };
	int i, start = -1, end, crlf = 1;
	FILE *f;
	if (!section || !file) { last_error = ERROR_INVALID_PARAMETER; return 0; }
	path = slashes(strdup(file));
	text = read_file(path);
	if (text) {
		crlf = strstr(text, "\r\n") != NULL || !strchr(text, '\n');
		for (p = text; *p;) {
			char *le = strpbrk(p, "\r\n");
			if (!le) le = p + strlen(p);
			lines_insert(&l, l.n, strndup(p, le - p));
			if (*le == '\r' && le[1] == '\n') le++;
			p = *le ? le + 1 : le;
		}
		free(text);
	}
	for (i = 0; i < l.n; i++) if (header_is(l.v[i], section)) { start = i; break; }
	end = l.n;
	if (start >= 0) for (i = start + 1; i < l.n; i++) if (header_is(l.v[i], NULL)) { end = i; break; }
	if (!key) {
		/* NULL key: the whole section goes */
		if (start >= 0) for (i = end - 1; i >= start; i--) lines_remove(&l, i);
	} else {
		int found = -1;
		if (start >= 0) for (i = start + 1; i < end; i++) if (key_is(l.v[i], key)) { found = i; break; }
		if (!val) {
			if (found >= 0) lines_remove(&l, found);
		} else {
			line = malloc(strlen(key) + strlen(val) + 2);
			sprintf(line, "%s=%s", key, val);
			if (found >= 0) { free(l.v[found]); l.v[found] = line; }
			else if (start >= 0) {
				/* after the last non-blank line of the section */
				int at = end;
				while (at > start + 1 && l.v[at - 1][strspn(l.v[at - 1], " \t")] == 0) at--;
				lines_insert(&l, at, line);
			} else {
				char *h = malloc(strlen(section) + 3);
				sprintf(h, "[%s]", section);
				lines_insert(&l, l.n, h);
				lines_insert(&l, l.n, line);
			}
		}
	}
	f = fopen(path, "wb");
	free(path);
	if (!f) { last_error = ERROR_FILE_NOT_FOUND; for (i = 0; i < l.n; i++) free(l.v[i]); free(l.v); return 0; }
	for (i = 0; i < l.n; i++) { fputs(l.v[i], f); fputs(crlf ? "\r\n" : "\n", f); free(l.v[i]); }
	free(l.v);
	fclose(f);
	last_error = 0;
	return 1;
}

/* ---------------------------------------------------------------- locales */

struct locale { unsigned lcid; const char *lang, *langName, *ctry, *ctryName, *codepage; };
/* The first entry of a primary language is the one its neutral LCID (sublanguage 0) answers for. */
static const struct locale locales[] = {
	{ 0x0401, "ar", "Arabic", "SA", "Saudi Arabia", "1256" },
	{ 0x0402, "bg", "Bulgarian", "BG", "Bulgaria", "1251" },
	{ 0x0403, "ca", "Catalan", "ES", "Spain", "1252" },
	{ 0x0804, "zh", "Chinese (Simplified)", "CN", "People's Republic of China", "936" },
	{ 0x0404, "zh", "Chinese (Traditional)", "TW", "Taiwan", "950" },
	{ 0x0C04, "zh", "Chinese (Traditional)", "HK", "Hong Kong S.A.R.", "950" },
	{ 0x0405, "cs", "Czech", "CZ", "Czech Republic", "1250" },
	{ 0x0406, "da", "Danish", "DK", "Denmark", "1252" },
	{ 0x0407, "de", "German", "DE", "Germany", "1252" },
	{ 0x0807, "de", "German", "CH", "Switzerland", "1252" },
	{ 0x0C07, "de", "German", "AT", "Austria", "1252" },
	{ 0x0408, "el", "Greek", "GR", "Greece", "1253" },
	{ 0x0409, "en", "English", "US", "United States", "1252" },
	{ 0x0809, "en", "English", "GB", "United Kingdom", "1252" },
	{ 0x0C09, "en", "English", "AU", "Australia", "1252" },
	{ 0x1009, "en", "English", "CA", "Canada", "1252" },
	{ 0x1409, "en", "English", "NZ", "New Zealand", "1252" },
	{ 0x1809, "en", "English", "IE", "Ireland", "1252" },
	{ 0x0C0A, "es", "Spanish", "ES", "Spain", "1252" },
	{ 0x040A, "es", "Spanish", "ES", "Spain", "1252" },
	{ 0x080A, "es", "Spanish", "MX", "Mexico", "1252" },
	{ 0x040B, "fi", "Finnish", "FI", "Finland", "1252" },
	{ 0x040C, "fr", "French", "FR", "France", "1252" },
	{ 0x080C, "fr", "French", "BE", "Belgium", "1252" },
	{ 0x0C0C, "fr", "French", "CA", "Canada", "1252" },
	{ 0x100C, "fr", "French", "CH", "Switzerland", "1252" },
	{ 0x040D, "he", "Hebrew", "IL", "Israel", "1255" },
	{ 0x040E, "hu", "Hungarian", "HU", "Hungary", "1250" },
	{ 0x040F, "is", "Icelandic", "IS", "Iceland", "1252" },
	{ 0x0410, "it", "Italian", "IT", "Italy", "1252" },
	{ 0x0810, "it", "Italian", "CH", "Switzerland", "1252" },
	{ 0x0411, "ja", "Japanese", "JP", "Japan", "932" },
	{ 0x0412, "ko", "Korean", "KR", "Korea", "949" },
	{ 0x0413, "nl", "Dutch", "NL", "Netherlands", "1252" },
	{ 0x0813, "nl", "Dutch", "BE", "Belgium", "1252" },
	{ 0x0414, "nb", "Norwegian, Bokmål", "NO", "Norway", "1252" },
	{ 0x0415, "pl", "Polish", "PL", "Poland", "1250" },
	{ 0x0416, "pt", "Portuguese", "BR", "Brazil", "1252" },
	{ 0x0816, "pt", "Portuguese", "PT", "Portugal", "1252" },
	{ 0x0418, "ro", "Romanian", "RO", "Romania", "1250" },
	{ 0x0419, "ru", "Russian", "RU", "Russia", "1251" },
	{ 0x041A, "hr", "Croatian", "HR", "Croatia", "1250" },
	{ 0x241A, "sr", "Serbian (Latin)", "RS", "Serbia", "1250" },
	{ 0x041B, "sk", "Slovak", "SK", "Slovakia", "1250" },
	{ 0x041C, "sq", "Albanian", "AL", "Albania", "1250" },
	{ 0x041D, "sv", "Swedish", "SE", "Sweden", "1252" },
	{ 0x041E, "th", "Thai", "TH", "Thailand", "874" },
	{ 0x041F, "tr", "Turkish", "TR", "Turkey", "1254" },
	{ 0x0421, "id", "Indonesian", "ID", "Indonesia", "1252" },
	{ 0x0422, "uk", "Ukrainian", "UA", "Ukraine", "1251" },
	{ 0x0424, "sl", "Slovenian", "SI", "Slovenia", "1250" },
	{ 0x0425, "et", "Estonian", "EE", "Estonia", "1257" },
	{ 0x0426, "lv", "Latvian", "LV", "Latvia", "1257" },
	{ 0x0427, "lt", "Lithuanian", "LT", "Lithuania", "1257" },
	{ 0x042A, "vi", "Vietnamese", "VN", "Vietnam", "1258" },
	{ 0x042F, "mk", "Macedonian", "MK", "Macedonia (FYROM)", "1251" },
};

static const struct locale *find_locale(unsigned lcid)
{
	size_t i;
	lcid &= 0xFFFF;
	if (lcid == 0 || lcid == 0x400 || lcid == 0x800) lcid = 0x0409; /* neutral, user and system default */
	for (i = 0; i < sizeof locales / sizeof locales[0]; i++)
		if (locales[i].lcid == lcid) return &locales[i];
	if ((lcid & 0xFC00) == 0) /* neutral LCID of a language: its first country */
		for (i = 0; i < sizeof locales / sizeof locales[0]; i++)
			if ((locales[i].lcid & 0x3FF) == lcid) return &locales[i];
	return NULL;
}

/* The answer as a malloc'd UTF-8 string, or NULL (last_error set). */
static char *locale_info(unsigned lcid, unsigned type)
{
	const struct locale *l = find_locale(lcid);
	char *r;
	if (!l) { last_error = ERROR_INVALID_PARAMETER; return NULL; }
	switch (type & 0x0FFFFFFF) { /* without LOCALE_NOUSEROVERRIDE, LOCALE_USE_CP_ACP, LOCALE_RETURN_NUMBER */
	case 0x0002: /* LOCALE_SLANGUAGE */
	case 0x0001 + 0x1000: /* LOCALE_SENGLANGUAGE gives the plain name */
		r = malloc(strlen(l->langName) + strlen(l->ctryName) + 4);
		if ((type & 0xFFFF) == 0x1001) strcpy(r, l->langName);
		else sprintf(r, "%s (%s)", l->langName, l->ctryName);
		return r;
	case 0x0006: /* LOCALE_SCOUNTRY */
	case 0x1002: /* LOCALE_SENGCOUNTRY */
		return strdup(l->ctryName);
	case 0x0059: /* LOCALE_SISO639LANGNAME */
		return strdup(l->lang);
	case 0x005A: /* LOCALE_SISO3166CTRYNAME */
		return strdup(l->ctry);
	case 0x1004: /* LOCALE_IDEFAULTANSICODEPAGE */
		return strdup(l->codepage);
	}
	last_error = ERROR_INVALID_PARAMETER;
	return NULL;
}

/* ANSI form (Mono's ANSI is UTF-8). Returns the length written with its NUL, or the length needed
   when cch is 0, or 0 on failure. */
int GetLocaleInfo(unsigned lcid, unsigned type, char *data, int cch)
{
	char *s = locale_info(lcid, type);
	int n;
	if (!s) return 0;
	n = (int)strlen(s) + 1;
	if (cch == 0 || !data) { free(s); last_error = 0; return n; }
	if (cch < n) { free(s); last_error = ERROR_INSUFFICIENT_BUFFER; return 0; }
	memcpy(data, s, n);
	free(s);
	last_error = 0;
	return n;
}

int GetLocaleInfoW(unsigned lcid, unsigned type, uint16_t *data, int cch)
{
	char *s = locale_info(lcid, type);
	int n;
	if (!s) return 0;
	n = utf8_to_u16(s, -1, NULL, 0) + 1;
	if (cch == 0 || !data) { free(s); last_error = 0; return n; }
	if (cch < n) { free(s); last_error = ERROR_INSUFFICIENT_BUFFER; return 0; }
	utf8_to_u16(s, -1, data, cch);
	data[n - 1] = 0;
	free(s);
	last_error = 0;
	return n;
}

/* ---------------------------------------------------------------- code pages */

/* Single-byte Latin-1 pages are converted byte for byte; CP_ACP, CP_OEMCP, CP_THREAD_ACP and
   CP_UTF8 are UTF-8, the ANSI page of Mono's string marshalling. */
static int latin1(unsigned cp) { return cp == 1252 || cp == 28591; }

int MultiByteToWideChar(unsigned cp, int flags, const char *mb, int cb, uint16_t *wc, int cch)
{
	int n, i;
	if (!mb || cb == 0) { last_error = ERROR_INVALID_PARAMETER; return 0; }
	if (cb < 0) cb = (int)strlen(mb) + 1; /* -1: the terminator is converted too */
	n = latin1(cp) ? cb : utf8_to_u16(mb, cb, NULL, 0);
	if (cch == 0 || !wc) { last_error = 0; return n; }
	if (cch < n) { last_error = ERROR_INSUFFICIENT_BUFFER; return 0; }
	if (latin1(cp)) for (i = 0; i < cb; i++) wc[i] = (unsigned char)mb[i];
	else utf8_to_u16(mb, cb, wc, cch);
	last_error = 0;
	return n;
}

int WideCharToMultiByte(unsigned cp, unsigned flags, const uint16_t *wc, int cch, char *mb, int cb, const char *defChar, int *usedDef)
{
	uint16_t *tmp;
	char *s;
	int n, i, used = 0;
	if (!wc || cch == 0) { last_error = ERROR_INVALID_PARAMETER; return 0; }
	if (cch < 0) { for (cch = 0; wc[cch]; cch++); cch++; }
	tmp = malloc((cch + 1) * sizeof(uint16_t));
	memcpy(tmp, wc, cch * sizeof(uint16_t));
	tmp[cch] = 0;
	if (latin1(cp)) {
		s = malloc(cch + 1);
		for (i = 0; i < cch; i++) {
			if (tmp[i] < 256) s[i] = (char)tmp[i];
			else { s[i] = defChar && *defChar ? *defChar : '?'; used = 1; }
		}
		n = cch;
	} else {
		/* u16_to_utf8 stops at a NUL: convert up to it and count the NUL in */
		s = u16_to_utf8(tmp);
		n = (int)strlen(s) + (wc[cch - 1] == 0 ? 1 : 0);
	}
	free(tmp);
	if (usedDef) *usedDef = used;
	if (cb == 0 || !mb) { free(s); last_error = 0; return n; }
	if (cb < n) { free(s); last_error = ERROR_INSUFFICIENT_BUFFER; return 0; }
	memcpy(mb, s, n);
	free(s);
	last_error = 0;
	return n;
}
