/*
 * Stand-in for Windows' kernel32 private-profile calls (INI files), as used through
 * [DllImport("kernel32")] by DRANODORIniFile and DRANODORLizenz:
 *   GetPrivateProfileString, WritePrivateProfileString (ANSI forms).
 * Win32 rules: names are case-insensitive; a missing key gives the default ("" for NULL);
 * a NULL section lists the section names, a NULL key lists the keys of the section
 * (each ending in '\0', the list ending in "\0\0"); a too small buffer truncates
 * (return size-1, for lists size-2); values are trimmed and lose surrounding quotes.
 * Writing creates the file, section and key as needed; a NULL value deletes the key,
 * a NULL key deletes the section. '\' in file names is taken as '/'.
 * Built by LanriRia.csproj with gcc into libkernel32.so, which Mono loads for "kernel32".
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

/* The C# callers pass an int 0 for a NULL name: only the low 32 bits of that argument are set. */
#define ISNULL(p) ((uint32_t)(uintptr_t)(p) == 0)

static char *read_file(const char *name, size_t *len)
{
    char path[4096];
    snprintf(path, sizeof path, "%s", name);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(path, "rb");
    char *buf = NULL;
    *len = 0;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    *len = fread(buf, 1, n, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* trims [*s, *e) of blanks */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* one line [s, e) without its line end: 1 = section (name in ns..ne), 2 = key (name kn..ke, value vs..ve), 0 = other */
static int parse(const char *s, const char *e, const char **ns, const char **ne, const char **vs, const char **ve)
{
    trim(&s, &e);
    if (s < e && *s == '[') {
        const char *c = memchr(s, ']', e - s);
        if (!c) return 0;
        *ns = s + 1; *ne = c;
        trim(ns, ne);
        return 1;
    }
    if (s == e || *s == ';') return 0;
    const char *eq = memchr(s, '=', e - s);
    if (!eq) return 0;
    *ns = s; *ne = eq; trim(ns, ne);
    *vs = eq + 1; *ve = e; trim(vs, ve);
    if (*ve - *vs >= 2 && (**vs == '"' || **vs == '\'') && (*ve)[-1] == **vs) { (*vs)++; (*ve)--; }
    return 2;
}

/* next line of buf from *pos: sets s,e (without line end), returns 0 at the end */
static int next_line(const char *buf, size_t len, size_t *pos, const char **s, const char **e)
{
    if (*pos >= len) return 0;
    *s = buf + *pos;
    const char *nl = memchr(*s, '\n', len - *pos);
    *e = nl ? nl : buf + len;
    *pos = nl ? (size_t)(nl - buf) + 1 : len;
    if (*e > *s && (*e)[-1] == '\r') (*e)--;
    return 1;
}

/* appends a name to a '\0'-separated list in out; returns 0 when the buffer is full */
static int list_add(char *out, int size, int *n, const char *s, const char *e)
{
    int len = (int)(e - s);
    if (*n + len + 2 > size) {
        len = size - 2 - *n;
        if (len > 0) memcpy(out + *n, s, len);
        if (len < 0) len = 0;
        *n += len;
        out[*n] = 0; out[*n + 1] = 0;
        *n = size - 2;
        return 0;
    }
    memcpy(out + *n, s, len);
    *n += len;
    out[(*n)++] = 0;
    out[*n] = 0;
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *out, int size, const char *file)
{
    size_t len, pos = 0;
    char *buf;
    const char *s, *e, *ns, *ne, *vs, *ve;
    int n = 0, in = 0, full = 0;
    if (size <= 0) return 0;
    if (ISNULL(def)) def = "";
    buf = read_file(file, &len);
    if (ISNULL(section) || ISNULL(key)) {
        if (size < 2) { out[0] = 0; free(buf); return 0; }
        out[0] = out[1] = 0;
        while (!full && buf && next_line(buf, len, &pos, &s, &e)) {
            int t = parse(s, e, &ns, &ne, &vs, &ve);
            if (t == 1) in = !ISNULL(section) && same(ns, ne, section);
            if (ISNULL(section) ? t == 1 : (t == 2 && in))
                full = !list_add(out, size, &n, ns, ne);
        }
        free(buf);
        return n;
    }
    while (buf && next_line(buf, len, &pos, &s, &e)) {
        int t = parse(s, e, &ns, &ne, &vs, &ve);
        if (t == 1) in = same(ns, ne, section);
        else if (t == 2 && in && same(ns, ne, key)) { def = NULL; break; }
    }
    if (def) {            /* not found: the default without trailing blanks */
        vs = def; ve = def + strlen(def);
        while (ve > vs && isspace((unsigned char)ve[-1])) ve--;
    }
    n = (int)(ve - vs);
    if (n > size - 1) n = size - 1;
    memcpy(out, vs, n);
    out[n] = 0;
    free(buf);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    size_t len, pos = 0, olen = 0, ins = (size_t)-1;
    char *buf, *outb;
    const char *s, *e, *ns, *ne, *vs, *ve, *eol = "\r\n";
    int in = 0, done = 0;
    char path[4096];
    FILE *f;
    if (ISNULL(section) || ISNULL(file)) return 0;
    buf = read_file(file, &len);
    if (buf && memchr(buf, '\n', len) && !strstr(buf, "\r\n")) eol = "\n";
    outb = malloc(len + strlen(section) + (ISNULL(key) ? 0 : strlen(key)) + (ISNULL(value) ? 0 : strlen(value)) + 16);
    while (buf && next_line(buf, len, &pos, &s, &e)) {
        const char *lend = buf + pos;
        int t = parse(s, e, &ns, &ne, &vs, &ve);
        if (t == 1) {
            in = same(ns, ne, section);
            if (in && ISNULL(key)) done = 1;
        }
        if (in && ISNULL(key)) continue;                      /* section deleted */
        if (t == 2 && in && !done && same(ns, ne, key)) {
            done = 1;
            if (ISNULL(value)) continue;                      /* key deleted */
            olen += sprintf(outb + olen, "%.*s=%s%s", (int)(ne - ns), ns, value, eol);   /* the key keeps its spelling */
            continue;
        }
        memcpy(outb + olen, s, lend - s);
        olen += lend - s;
        if (in && t != 0) ins = olen;                          /* after the section's last entry */
    }
    if (!done && !ISNULL(key) && !ISNULL(value)) {
        size_t l = strlen(key) + strlen(value) + strlen(eol) + 1;
        char *line = malloc(l + 1);
        l = sprintf(line, "%s=%s%s", key, value, eol);
        if (ins == (size_t)-1) {                               /* new section at the end */
            if (olen > 0 && outb[olen - 1] != '\n') olen += sprintf(outb + olen, "%s", eol);
            olen += sprintf(outb + olen, "[%s]%s", section, eol);
            ins = olen;
        }
        if (ins > 0 && outb[ins - 1] != '\n') {               /* last line of the file had no line end */
            olen += sprintf(outb + olen, "%s", eol);
            ins = olen;
        }
        memmove(outb + ins + l, outb + ins, olen - ins);
        memcpy(outb + ins, line, l);
        olen += l;
        free(line);
    }
    snprintf(path, sizeof path, "%s", file);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    f = fopen(path, "wb");
    if (f) { fwrite(outb, 1, olen, f); fclose(f); }
    free(buf);
    free(outb);
    return f != NULL;
}
