/* Shared helpers of the native stand-ins for Windows DLLs (stubs/native/<name>.c): INI-file reading and
   writing with Windows' rules, UTF-8/UTF-16 conversion (Mono hands "Unicode" strings over as
   16-bit units; wchar_t is 4 bytes here, so uint16_t is used), Windows path slashes, and the folder
   of the running .exe (under Mono the process is mono itself, so the .exe argument is taken from
   /proc/self/cmdline). Included by each .c file, which is compiled alone into lib<name>.so. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <unistd.h>
#include <limits.h>

/* UTF-16 (NUL-terminated) to a malloc'd UTF-8 string; NULL gives NULL. */
static char *u16_to_utf8(const uint16_t *s)
{
	size_t n = 0, i, o = 0;
	char *r;
	if (!s) return NULL;
	while (s[n]) n++;
	r = malloc(n * 3 + 1);
	for (i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
			c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
			i++;
		}
		if (c < 0x80) r[o++] = (char)c;
		else if (c < 0x800) { r[o++] = 0xC0 | (c >> 6); r[o++] = 0x80 | (c & 0x3F); }
		else if (c < 0x10000) { r[o++] = 0xE0 | (c >> 12); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
		else { r[o++] = 0xF0 | (c >> 18); r[o++] = 0x80 | ((c >> 12) & 0x3F); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
	}
	r[o] = 0;
	return r;
}

/* UTF-8 (len bytes, or to the NUL when len < 0) to UTF-16 units written to out (room for cap units,
   out may be NULL to count). Returns the number of units the text needs (no terminator). */
static int utf8_to_u16(const char *s, int len, uint16_t *out, int cap)
{
	const unsigned char *p = (const unsigned char *)s;
	const unsigned char *e = len < 0 ? p + strlen(s) : p + len;
	int n = 0;
	while (p < e) {
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more) c &= (0x3F >> more);
		while (more-- > 0 && p < e) c = (c << 6) | (*p++ & 0x3F);
		if (c >= 0x10000) {
			c -= 0x10000;
			if (out && n < cap) out[n] = 0xD800 + (c >> 10);
			n++;
			c = 0xDC00 + (c & 0x3FF);
		}
		if (out && n < cap) out[n] = (uint16_t)c;
		n++;
	}
	return n;
}

/* Windows accepts '\' in paths: turn them into '/' in place. */
static char *slashes(char *p)
{
	char *q;
	for (q = p; q && *q; q++) if (*q == '\\') *q = '/';
	return p;
}

/* Folder of the running .exe: the first argument after mono's own that ends in ".exe", else the
   current directory. Written into dir (PATH_MAX). */
static void exe_dir(char *dir)
{
	char buf[8192], *a, *slash;
	size_t n = 0;
	FILE *f = fopen("/proc/self/cmdline", "rb");
	dir[0] = 0;
	if (f) { n = fread(buf, 1, sizeof buf - 1, f); fclose(f); }
	buf[n] = 0;
	for (a = buf + strlen(buf) + 1; a < buf + n; a += strlen(a) + 1) {
		size_t l = strlen(a);
		if (l > 4 && strcasecmp(a + l - 4, ".exe") == 0) {
			if (!realpath(a, dir)) snprintf(dir, PATH_MAX, "%s", a);
			slash = strrchr(dir, '/');
			if (slash) { *slash = 0; return; }
			break;
		}
	}
	if (!getcwd(dir, PATH_MAX)) strcpy(dir, ".");
}

/* Whole file into a malloc'd NUL-terminated buffer, or NULL. */
static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	long n;
	char *r;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	r = malloc(n + 1);
	n = (long)fread(r, 1, n, f);
	r[n] = 0;
	fclose(f);
	return r;
}

/* Trims blanks around [*b, *e). */
static void trim(const char **b, const char **e)
{
	while (*b < *e && isspace((unsigned char)**b)) (*b)++;
	while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

/* Walks an INI text line by line. For each line calls fn(ctx, section, sectionLen, key, keyLen,
   value, valueLen, isHeader): headers have key NULL; blank and ';' comment lines are skipped.
   Values are trimmed and lose one pair of surrounding quotes, as Windows does. */
typedef int (*ini_fn)(void *ctx, const char *sec, int secl, const char *key, int keyl, const char *val, int vall);
static void ini_walk(const char *text, ini_fn fn, void *ctx)
{
	const char *p = text, *sec = "", *sece = sec;
	while (p && *p) {
		const char *le = strpbrk(p, "\r\n"), *b = p, *e, *eq;
		if (!le) le = p + strlen(p);
		e = le;
		trim(&b, &e);
		if (b < e && *b == '[') {
			const char *c = memchr(b, ']', e - b);
			sec = b + 1;
			sece = c ? c : e;
			trim(&sec, &sece);
			if (fn(ctx, sec, (int)(sece - sec), NULL, 0, NULL, 0)) return;
		} else if (b < e && *b != ';' && (eq = memchr(b, '=', e - b))) {
			const char *k = b, *ke = eq, *v = eq + 1, *ve = e;
			trim(&k, &ke);
			trim(&v, &ve);
			if (ve - v >= 2 && (*v == '"' || *v == '\'') && ve[-1] == *v) { v++; ve--; }
			if (fn(ctx, sec, (int)(sece - sec), k, (int)(ke - k), v, (int)(ve - v))) return;
		}
		p = le;
		while (*p == '\r' || *p == '\n') p++;
	}
}

static int eqi(const char *a, int al, const char *b)
{
	return b && (int)strlen(b) == al && strncasecmp(a, b, al) == 0;
}

struct ini_get_ctx { const char *sec, *key; const char *val; int vall; int found; };
static int ini_get_fn(void *c, const char *sec, int secl, const char *key, int keyl, const char *val, int vall)
{
	struct ini_get_ctx *x = c;
	if (key && eqi(sec, secl, x->sec) && eqi(key, keyl, x->key)) { x->val = val; x->vall = vall; x->found = 1; return 1; }
	return 0;
}

/* Value of key in section (both case-insensitive) as a malloc'd string, or NULL when absent. */
static char *ini_get(const char *text, const char *sec, const char *key)
{
	struct ini_get_ctx x = { sec, key, NULL, 0, 0 };
	char *r;
	if (!text) return NULL;
	ini_walk(text, ini_get_fn, &x);
	if (!x.found) return NULL;
	r = malloc(x.vall + 1);
	memcpy(r, x.val, x.vall);
	r[x.vall] = 0;
	return r;
}
