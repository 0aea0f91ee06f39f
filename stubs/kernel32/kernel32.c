/*
 * Stand-in for Windows kernel32: only the four functions that Inspect_Model imports
 * (GetPrivateProfileString, WritePrivateProfileString, _lopen, CloseHandle), for running
 * the library under Mono on Linux. Built as libkernel32.so beside the program that loads
 * the library, which Mono finds for both "kernel32" and "kernel32.dll".
 * Paths arrive as the library writes them, with backslashes; they are turned into slashes here.
 */
#include <ctype.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* Trims spaces and line ends in place; returns the start of the trimmed text. */
static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* The file as an array of lines (without line ends); NULL when it cannot be read. */
static char **read_lines(const char *path, int *count)
{
    FILE *f = fopen(path, "r");
    if (!f)
        return NULL;
    char **lines = NULL;
    char *line = NULL;
    size_t cap = 0;
    *count = 0;
    while (getline(&line, &cap, f) != -1) {
        line[strcspn(line, "\r\n")] = '\0';
        lines = realloc(lines, sizeof(char *) * (*count + 1));
        lines[(*count)++] = strdup(line);
    }
    free(line);
    fclose(f);
    return lines;
}

static void free_lines(char **lines, int count)
{
    for (int i = 0; i < count; i++)
        free(lines[i]);
    free(lines);
}

/* If line is "[section]" returns 1 and whether it names `section` in *match. */
static int is_section(const char *line, const char *section, int *match)
{
    char *copy = strdup(line);
    char *t = trim(copy);
    size_t n = strlen(t);
    int is = n >= 2 && t[0] == '[' && t[n - 1] == ']';
    if (is) {
        t[n - 1] = '\0';
        *match = strcasecmp(trim(t + 1), section) == 0;
    }
    free(copy);
    return is;
}

/* If line is "key=value" for `key`, returns a new copy of the trimmed value, else NULL. */
static char *key_value(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    if (!eq)
        return NULL;
    char *name = strndup(line, eq - line);
    char *value = NULL;
    if (strcasecmp(trim(name), key) == 0) {
        char *v = strdup(eq + 1);
        value = strdup(trim(v));
        free(v);
    }
    free(name);
    return value;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    const char *result = def ? def : "";
    char *found = NULL;
    int count = 0;
    char *path = unix_path(file);
    char **lines = section && key ? read_lines(path, &count) : NULL;
    int in_section = 0;
    for (int i = 0; i < count && !found; i++) {
        if (!is_section(lines[i], section, &in_section) && in_section)
            found = key_value(lines[i], key);
    }
    if (found)
        result = found;
    int n = 0;
    if (size > 0) {
        n = (int)strlen(result);
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, result, n);
        ret[n] = '\0';
    }
    free(found);
    free_lines(lines, count);
    free(path);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    if (!section || !key)
        return 0;
    int count = 0;
    char *path = unix_path(file);
    char **lines = read_lines(path, &count);

    /* the section runs from its first header to the next header */
    int start = -1, end = count, match;
    for (int i = 0; i < count; i++) {
        if (is_section(lines[i], section, &match)) {
            if (start >= 0) {
                end = i;
                break;
            }
            if (match)
                start = i;
        }
    }
    int key_line = -1, last = start;
    for (int i = start + 1; start >= 0 && i < end; i++) {
        char *old = key_line < 0 ? key_value(lines[i], key) : NULL;
        if (old)
            key_line = i;
        free(old);
        if (strspn(lines[i], " \t") < strlen(lines[i]))
            last = i;
    }

    FILE *f = fopen(path, "w");
    free(path);
    if (!f) {
        free_lines(lines, count);
        return 0;
    }
    for (int i = 0; i < count; i++) {
        if (i == key_line) {
            if (val)
                fprintf(f, "%s=%s\r\n", key, val);
            continue;
        }
        fprintf(f, "%s\r\n", lines[i]);
        if (i == last && key_line < 0 && val)
            fprintf(f, "%s=%s\r\n", key, val);
    }
    if (start < 0 && val)
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    fclose(f);
    free_lines(lines, count);
    return 1;
}

intptr_t _lopen(const char *path, int mode)
{
    (void)mode;
    char *p = unix_path(path);
    int fd = open(p, O_RDWR);
    free(p);
    return fd < 0 ? -1 : fd;
}

int CloseHandle(intptr_t handle)
{
    return close((int)handle) == 0;
}
