/*
 * Stand-in for Windows' INI functions, the two that AlteVik.WinAPI imports from kernel32.dll:
 * GetPrivateProfileStringW and WritePrivateProfileString. Mono has no such functions, so
 * stubs/AlteVik.dll.config maps kernel32.dll to this library (libkernel32ini.so), which the build
 * compiles with gcc. INI files are UTF-8 text of "[section]" and "key=value" lines; section and key
 * names match without regard to case, and values are trimmed of surrounding spaces.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct
{
    long line_start, line_end, val_start; /* the value runs to line_end */
    long sect_end; /* where a new key goes in the section; -1 when there is no such section */
} Found;

static int is_space(char c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

/* Mono passes CharSet.Unicode strings as UTF-16; this returns a new UTF-8 copy. */
static char *to_utf8(const uint16_t *s)
{
    static const uint16_t none[1];
    size_t n = 0, i;
    char *out, *p;
    if (!s) s = none;
    while (s[n]) n++;
    out = p = malloc(n * 3 + 1);
    for (i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | (c >> 12 & 0x3F)); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return out;
}

/* Copies UTF-8 text into a UTF-16 buffer, at most size-1 units and a terminating 0. */
static int from_utf8(const char *s, uint16_t *buf, int size)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    if (size <= 0) return 0;
    while (*p && n < size - 1)
    {
        uint32_t c = *p++;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (extra) c &= 0x3F >> extra;
        while (extra-- > 0 && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000)
        {
            if (n + 2 > size - 1) break;
            c -= 0x10000;
            buf[n++] = (uint16_t)(0xD800 | c >> 10);
            buf[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
        }
        else buf[n++] = (uint16_t)c;
    }
    buf[n] = 0;
    return n;
}

static char *load(const char *path, long *len)
{
    FILE *fp = fopen(path, "rb");
    char *t;
    if (!fp) return NULL;
    fseek(fp, 0, SEEK_END);
    *len = ftell(fp);
    rewind(fp);
    t = malloc(*len + 1);
    *len = (long)fread(t, 1, *len, fp);
    t[*len] = 0;
    fclose(fp);
    return t;
}

static int same(const char *t, long a, long b, const char *name)
{
    return (size_t)(b - a) == strlen(name) && strncasecmp(t + a, name, b - a) == 0;
}

/* Looks for key in the first [sect]; returns 1 with the key's line and value when found. */
static int find(const char *t, long len, const char *sect, const char *key, Found *f)
{
    int in = 0;
    long s, e;
    f->sect_end = -1;
    for (s = (len >= 3 && memcmp(t, "\xEF\xBB\xBF", 3) == 0) ? 3 : 0; s < len; s = e + 1)
    {
        long a = s, b, k;
        const char *mark;
        for (e = s; e < len && t[e] != '\n'; e++);
        b = e;
        while (a < b && is_space(t[a])) a++;
        while (b > a && is_space(t[b - 1])) b--;
        if (a == b) continue;
        if (t[a] == '[')
        {
            if (in) return 0;
            mark = memchr(t + a, ']', b - a);
            k = mark ? mark - t : b;
            a++;
            while (a < k && is_space(t[a])) a++;
            while (k > a && is_space(t[k - 1])) k--;
            in = same(t, a, k, sect);
        }
        else if (in && (mark = memchr(t + a, '=', b - a)))
        {
            k = mark - t;
            while (k > a && is_space(t[k - 1])) k--;
            if (same(t, a, k, key))
            {
                f->line_start = s;
                f->line_end = b;
                for (f->val_start = mark - t + 1; f->val_start < b && is_space(t[f->val_start]); f->val_start++);
                return 1;
            }
        }
        if (in) f->sect_end = e < len ? e + 1 : e;
    }
    return 0;
}

int GetPrivateProfileStringW(const uint16_t *sect, const uint16_t *key, const uint16_t *def,
                             uint16_t *buf, int size, const uint16_t *file)
{
    char *s = to_utf8(sect), *k = to_utf8(key), *d = to_utf8(def), *path = to_utf8(file);
    char *value = d;
    long len = 0;
    Found f;
    char *t = load(path, &len);
    int n;
    if (t && find(t, len, s, k, &f))
    {
        t[f.line_end] = 0;
        value = t + f.val_start;
    }
    n = from_utf8(value, buf, size);
    free(s); free(k); free(d); free(path); free(t);
    return n;
}

long WritePrivateProfileString(const char *sect, const char *key, const char *val, const char *file)
{
    long len = 0, from, to;
    Found f;
    char *t = load(file, &len);
    const char *nl;
    FILE *fp;
    int found;
    if (!t) t = calloc(1, 1);
    found = find(t, len, sect, key, &f);
    if (found) { from = f.line_start; to = f.line_end; }
    else { from = to = f.sect_end >= 0 ? f.sect_end : len; }
    nl = from > 0 && t[from - 1] != '\n' ? "\n" : "";
    fp = fopen(file, "wb");
    if (!fp) { free(t); return 0; }
    fwrite(t, 1, from, fp);
    if (found) fprintf(fp, "%s=%s", key, val);
    else if (f.sect_end >= 0) fprintf(fp, "%s%s=%s\n", nl, key, val);
    else fprintf(fp, "%s[%s]\n%s=%s\n", nl, sect, key, val);
    fwrite(t + to, 1, len - to, fp);
    fclose(fp);
    free(t);
    return 1;
}
