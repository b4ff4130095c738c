/*
 * Stand-in for the Windows kernel32 functions that the project calls through
 * [DllImport("kernel32")]. Linux has no kernel32, so this file is built into libkernel32.so,
 * which Mono loads from the calling assembly's folder. It holds only the functions the code
 * calls, doing the real work on this system:
 *   WritePrivateProfileString / GetPrivateProfileString - INI files (GlobalClass.GlobalTools).
 *   AttachConsole / FreeConsole - the result viewer's console while it parses its command line
 *   (WelteNor's ConsoleIo). A process here already writes to the terminal it was started from,
 *   so there is nothing to attach or free.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The INI file as lines in memory. */
typedef struct {
    char **line;
    int count;
} ini_t;

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->line[i]);
    free(ini->line);
}

static void ini_insert(ini_t *ini, int at, const char *text)
{
    ini->line = realloc(ini->line, (ini->count + 1) * sizeof(char *));
    memmove(&ini->line[at + 1], &ini->line[at], (ini->count - at) * sizeof(char *));
    ini->line[at] = strdup(text);
    ini->count++;
}

static void ini_read(ini_t *ini, const char *path)
{
    ini->line = NULL;
    ini->count = 0;
    FILE *f = fopen(path, "r");
    if (!f)
        return;
    char *buf = NULL;
    size_t cap = 0;
    ssize_t n;
    while ((n = getline(&buf, &cap, f)) >= 0) {
        while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r'))
            buf[--n] = '\0';
        ini_insert(ini, ini->count, buf);
    }
    free(buf);
    fclose(f);
}

static int ini_write(ini_t *ini, const char *path)
{
    FILE *f = fopen(path, "w");
    if (!f)
        return 0;
    for (int i = 0; i < ini->count; i++)
        fprintf(f, "%s\n", ini->line[i]);
    return fclose(f) == 0;
}

/* Copies s without leading and trailing blanks into out (of size cap). */
static void trim(const char *s, size_t len, char *out, size_t cap)
{
    while (len > 0 && isspace((unsigned char)*s)) { s++; len--; }
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    if (len >= cap) len = cap - 1;
    memcpy(out, s, len);
    out[len] = '\0';
}

/* Gives the section name of a "[name]" line, or 0 when the line is no section header. */
static int section_of(const char *line, char *name, size_t cap)
{
    const char *open = strchr(line, '[');
    const char *close = open ? strchr(open, ']') : NULL;
    if (!open || !close)
        return 0;
    for (const char *p = line; p < open; p++)
        if (!isspace((unsigned char)*p))
            return 0;
    trim(open + 1, close - open - 1, name, cap);
    return 1;
}

/* Finds the line of section (-1 if absent) and the line of key in it (-1 if absent);
 * *end is the line after the section's last non-blank line. */
static void ini_find(ini_t *ini, const char *section, const char *key, int *sec, int *at, int *end)
{
    char name[1024];
    *sec = *at = -1;
    *end = ini->count;
    for (int i = 0; i < ini->count; i++) {
        if (section_of(ini->line[i], name, sizeof name)) {
            if (*sec >= 0)
                break;
            if (strcasecmp(name, section) == 0) {
                *sec = i;
                *end = i + 1;
            }
            continue;
        }
        if (*sec < 0)
            continue;
        if (ini->line[i][strspn(ini->line[i], " \t")] != '\0')
            *end = i + 1;
        const char *eq = strchr(ini->line[i], '=');
        if (eq && *at < 0) {
            trim(ini->line[i], eq - ini->line[i], name, sizeof name);
            if (strcasecmp(name, key) == 0)
                *at = i;
        }
    }
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !key || !path)
        return 0;
    ini_t ini;
    int sec, at, end;
    ini_read(&ini, path);
    ini_find(&ini, section, key, &sec, &at, &end);

    if (value == NULL) {
        /* a NULL value deletes the key */
        if (at >= 0) {
            free(ini.line[at]);
            memmove(&ini.line[at], &ini.line[at + 1], (ini.count - at - 1) * sizeof(char *));
            ini.count--;
        }
    } else {
        size_t len = strlen(key) + strlen(value) + 2;
        char *entry = malloc(len);
        snprintf(entry, len, "%s=%s", key, value);
        if (at >= 0) {
            free(ini.line[at]);
            ini.line[at] = entry;
        } else {
            if (sec < 0) {
                size_t slen = strlen(section) + 3;
                char *head = malloc(slen);
                snprintf(head, slen, "[%s]", section);
                end = ini.count;
                ini_insert(&ini, end++, head);
                free(head);
            }
            ini_insert(&ini, end, entry);
            free(entry);
        }
    }
    int ok = ini_write(&ini, path);
    ini_free(&ini);
    return ok;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *path)
{
    if (!buf || size <= 0)
        return 0;
    char value[4096];
    trim(def ? def : "", def ? strlen(def) : 0, value, sizeof value);

    ini_t ini;
    int sec, at, end;
    ini_read(&ini, path ? path : "");
    if (section && key) {
        ini_find(&ini, section, key, &sec, &at, &end);
        if (at >= 0) {
            const char *eq = strchr(ini.line[at], '=') + 1;
            trim(eq, strlen(eq), value, sizeof value);
        }
    }
    ini_free(&ini);

    int len = (int)strlen(value);
    if (len > size - 1)
        len = size - 1;
    memcpy(buf, value, len);
    buf[len] = '\0';
    return len;
}

/* Like Windows for a process that has its console already: FALSE, nothing is attached. */
int AttachConsole(int process_id)
{
    (void)process_id;
    return 0;
}

/* The terminal stays the process's own; there is nothing to free. */
int FreeConsole(void)
{
    return 1;
}
