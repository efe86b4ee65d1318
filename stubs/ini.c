/* Stand-in support: INI files read and written as the Windows profile functions do it. A file
 * that starts with the UTF-16LE byte-order mark is read and written as UTF-16LE, others as UTF-8.
 * Sections and keys are matched without case; lines end in CR LF. See stubs/README.md. */
#include "ini.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

void ini_path(const char *in, char *out, size_t outsz)
{
    size_t i = 0;
    for (; in[i] && i + 1 < outsz; i++)
        out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}

char *u16_to_u8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

uint16_t *u8_to_u16(const char *s, size_t *len)
{
    const unsigned char *p = (const unsigned char *)s;
    uint16_t *out = malloc((strlen(s) + 1) * sizeof(uint16_t)), *q = out;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) { c -= 0x10000; *q++ = 0xD800 + (c >> 10); *q++ = 0xDC00 + (c & 0x3FF); }
        else *q++ = c;
    }
    *q = 0;
    if (len) *len = q - out;
    return out;
}

/* The whole file as UTF-8 text, or NULL when it can't be read. */
static char *load(const char *path, int *utf16)
{
    char p[1024];
    ini_path(path, p, sizeof p);
    FILE *f = fopen(p, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *buf = calloc(n + 2, 1);
    n = fread(buf, 1, n, f);
    fclose(f);
    *utf16 = n >= 2 && buf[0] == 0xFF && buf[1] == 0xFE;
    if (!*utf16) return (char *)buf;
    size_t units = (n - 2) / 2;
    uint16_t *w = calloc(units + 1, sizeof(uint16_t));
    for (size_t i = 0; i < units; i++) w[i] = buf[2 + 2 * i] | buf[3 + 2 * i] << 8;
    char *text = u16_to_u8(w);
    free(w);
    free(buf);
    return text;
}

static int save(const char *path, const char *text, int utf16)
{
    char p[1024];
    ini_path(path, p, sizeof p);
    FILE *f = fopen(p, "wb");
    if (!f) return 0;
    if (utf16) {
        size_t n;
        uint16_t *w = u8_to_u16(text, &n);
        fputc(0xFF, f); fputc(0xFE, f);
        for (size_t i = 0; i < n; i++) { fputc(w[i] & 0xFF, f); fputc(w[i] >> 8, f); }
        free(w);
    } else {
        fputs(text, f);
    }
    fclose(f);
    return 1;
}

/* Copies [s, e) into out with surrounding blanks removed. */
static void trim(const char *s, const char *e, char *out, size_t outsz)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    size_t n = (size_t)(e - s) < outsz - 1 ? (size_t)(e - s) : outsz - 1;
    memcpy(out, s, n);
    out[n] = 0;
}

/* Walks the lines of text. For each line: its span, and whether it is a section header or a key
 * line of the wanted section with the wanted key. Returns the offsets needed by get and set. */
struct hit { long key_line, key_end, sec_end; int sec_found; };

static struct hit find(const char *text, const char *section, const char *key, char *value, size_t valsz)
{
    struct hit h = { -1, -1, -1, 0 };
    int in_sec = 0;
    const char *line = text;
    while (*line) {
        const char *end = line + strcspn(line, "\r\n");
        const char *next = end;
        while (*next == '\r' || *next == '\n') { if (*next++ == '\n') break; }
        char name[512];
        const char *s = line;
        while (s < end && isspace((unsigned char)*s)) s++;
        if (*s == '[') {
            const char *close = memchr(s, ']', end - s);
            trim(s + 1, close ? close : end, name, sizeof name);
            in_sec = strcasecmp(name, section) == 0;
            if (in_sec) { h.sec_found = 1; h.sec_end = next - text; }
        } else if (in_sec && *s != ';' && s < end) {
            const char *eq = memchr(s, '=', end - s);
            h.sec_end = next - text;
            if (eq) {
                trim(s, eq, name, sizeof name);
                if (h.key_line < 0 && strcasecmp(name, key) == 0) {
                    h.key_line = line - text;
                    h.key_end = next - text;
                    if (value) {
                        trim(eq + 1, end, value, valsz);
                        size_t n = strlen(value);
                        if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
                            memmove(value, value + 1, n - 2);
                            value[n - 2] = 0;
                        }
                    }
                }
            }
        }
        line = next;
    }
    return h;
}

int ini_get(const char *path, const char *section, const char *key, char *out, size_t outsz)
{
    int utf16;
    char *text = load(path, &utf16);
    if (!text) return 0;
    char value[4096];
    struct hit h = find(text, section, key, value, sizeof value);
    free(text);
    if (h.key_line < 0) return 0;
    snprintf(out, outsz, "%s", value);
    return 1;
}

int ini_set(const char *path, const char *section, const char *key, const char *value)
{
    int utf16 = 0;
    char *text = load(path, &utf16);
    if (!text) text = calloc(1, 1);
    struct hit h = find(text, section, key, NULL, 0);
    size_t n = strlen(text), extra = strlen(section) + strlen(key) + strlen(value) + 16;
    char *out = malloc(n + extra), *p = out;
    if (h.key_line >= 0) {
        p += sprintf(p, "%.*s%s=%s\r\n%s", (int)h.key_line, text, key, value, text + h.key_end);
    } else if (h.sec_found) {
        p += sprintf(p, "%.*s", (int)h.sec_end, text);
        if (h.sec_end > 0 && text[h.sec_end - 1] != '\n') p += sprintf(p, "\r\n");
        p += sprintf(p, "%s=%s\r\n%s", key, value, text + h.sec_end);
    } else {
        p += sprintf(p, "%s%s[%s]\r\n%s=%s\r\n", text, n && text[n - 1] != '\n' ? "\r\n" : "", section, key, value);
    }
    int ok = save(path, out, utf16);
    free(out);
    free(text);
    return ok;
}
