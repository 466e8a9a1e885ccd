/*
 * Stand-in for the two Windows kernel32 private-profile calls that Peldenia.Tool.NativeTool
 * imports (WritePrivateProfileString, GetPrivateProfileString), so that INI files can be read
 * and written under Mono on Linux. Built into libkernel32.so, which Mono's DllImport("kernel32")
 * loads. Strings arrive as UTF-8.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **line; int count; } Lines;

static void load(const char *path, Lines *ls)
{
    ls->line = NULL;
    ls->count = 0;
    FILE *f = fopen(path, "r");
    if (!f) return;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ls->line = realloc(ls->line, sizeof(char *) * (ls->count + 1));
        ls->line[ls->count++] = strdup(buf);
    }
    fclose(f);
}

static int save(const char *path, Lines *ls)
{
    FILE *f = fopen(path, "w");
    if (!f) return 0;
    for (int i = 0; i < ls->count; i++) fprintf(f, "%s\n", ls->line[i]);
    fclose(f);
    return 1;
}

static void release(Lines *ls)
{
    for (int i = 0; i < ls->count; i++) free(ls->line[i]);
    free(ls->line);
}

static void remove_lines(Lines *ls, int from, int n)
{
    for (int i = from; i < from + n; i++) free(ls->line[i]);
    memmove(ls->line + from, ls->line + from + n, sizeof(char *) * (ls->count - from - n));
    ls->count -= n;
}

static void insert_line(Lines *ls, int at, char *text)
{
    ls->line = realloc(ls->line, sizeof(char *) * (ls->count + 1));
    memmove(ls->line + at + 1, ls->line + at, sizeof(char *) * (ls->count - at));
    ls->line[at] = text;
    ls->count++;
}

/* Copies s without its surrounding white space into out (of size n). */
static void trim(const char *s, size_t len, char *out, size_t n)
{
    while (len > 0 && isspace((unsigned char)*s)) { s++; len--; }
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    if (len >= n) len = n - 1;
    memcpy(out, s, len);
    out[len] = 0;
}

/* The section name when the line is a section header, else NULL. */
static int section_of(const char *line, char *name, size_t n)
{
    char t[4096];
    trim(line, strlen(line), t, sizeof t);
    size_t len = strlen(t);
    if (len < 2 || t[0] != '[' || t[len - 1] != ']') return 0;
    trim(t + 1, len - 2, name, n);
    return 1;
}

/* Index of the section header, or -1; *end is the index after its last line. */
static int find_section(Lines *ls, const char *section, int *end)
{
    char name[4096];
    int start = -1;
    for (int i = 0; i < ls->count; i++) {
        if (!section_of(ls->line[i], name, sizeof name)) continue;
        if (start >= 0) { *end = i; return start; }
        if (strcasecmp(name, section) == 0) start = i;
    }
    *end = ls->count;
    return start;
}

/* Index of key's line in lines from..to, or -1; *value points at the text after '='. */
static int find_key(Lines *ls, int from, int to, const char *key, const char **value)
{
    char name[4096];
    for (int i = from; i < to; i++) {
        const char *eq = strchr(ls->line[i], '=');
        if (!eq) continue;
        trim(ls->line[i], eq - ls->line[i], name, sizeof name);
        if (strcasecmp(name, key) == 0) { *value = eq + 1; return i; }
    }
    return -1;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !path) return 0;
    Lines ls;
    load(path, &ls);
    int end, start = find_section(&ls, section, &end);
    if (!key) {
        if (start >= 0) remove_lines(&ls, start, end - start);
    } else {
        const char *old;
        int at = start >= 0 ? find_key(&ls, start + 1, end, key, &old) : -1;
        if (!value) {
            if (at >= 0) remove_lines(&ls, at, 1);
        } else {
            char *text = malloc(strlen(key) + strlen(value) + 2);
            sprintf(text, "%s=%s", key, value);
            if (at >= 0) {
                free(ls.line[at]);
                ls.line[at] = text;
            } else {
                if (start < 0) {
                    char *header = malloc(strlen(section) + 3);
                    sprintf(header, "[%s]", section);
                    insert_line(&ls, ls.count, header);
                    start = ls.count - 1;
                    end = ls.count;
                }
                /* The new key goes after the section's last non-blank line. */
                while (end > start + 1 && ls.line[end - 1][strspn(ls.line[end - 1], " \t")] == 0) end--;
                insert_line(&ls, end, text);
            }
        }
    }
    int ok = save(path, &ls);
    release(&ls);
    return ok;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    if (!ret || size <= 0) return 0;
    char found[4096];
    const char *result = def ? def : "";
    Lines ls;
    load(path ? path : "", &ls);
    int end, start = section && key ? find_section(&ls, section, &end) : -1;
    const char *value;
    if (start >= 0 && find_key(&ls, start + 1, end, key, &value) >= 0) {
        trim(value, strlen(value), found, sizeof found);
        result = found;
    }
    /* Cut to size - 1 bytes, never inside a UTF-8 sequence. */
    size_t n = strlen(result);
    if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)result[n] & 0xC0) == 0x80) n--;
    }
    memcpy(ret, result, n);
    ret[n] = 0;
    release(&ls);
    return (int)n;
}
