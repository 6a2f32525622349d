/*
 * Stand-in for the two kernel32.dll calls that clsCreateIniFile makes
 * (GetPrivateProfileString, WritePrivateProfileString), for running the
 * program under Mono. It reads and writes a plain INI file:
 *   [Section]
 *   Key=Value
 * Section and key names match without regard to case; a '\' in the file
 * path is taken as a path separator, as on Windows.
 * Mono loads it through the dllmap in the program's App.config.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define LINE_LEN 4096

static void to_unix_path(const char *src, char *dst, size_t len)
{
    size_t i;
    for (i = 0; src[i] != '\0' && i + 1 < len; i++)
        dst[i] = (src[i] == '\\') ? '/' : src[i];
    dst[i] = '\0';
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* "[name]" -> name, or NULL when the line is not a section header */
static char *section_name(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || (e = strchr(s, ']')) == NULL)
        return NULL;
    *e = '\0';
    return trim(s + 1);
}

/* "key=value" -> key and value, 0 when the line has no '=' */
static int key_value(char *line, char **key, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return 0;
    *eq = '\0';
    *key = trim(line);
    *value = trim(eq + 1);
    return 1;
}

static unsigned int copy_out(const char *value, char *buf, unsigned int size)
{
    size_t n;
    if (buf == NULL || size == 0)
        return 0;
    n = value ? strlen(value) : 0;
    if (n > size - 1)
        n = size - 1;
    if (n > 0)
        memcpy(buf, value, n);
    buf[n] = '\0';
    return (unsigned int)n;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *file)
{
    char path[LINE_LEN], line[LINE_LEN], copy[LINE_LEN];
    char *name, *k, *v;
    int in_section = 0;
    unsigned int n = 0;
    int found = 0;
    FILE *fp;

    if (app != NULL && key != NULL && file != NULL) {
        to_unix_path(file, path, sizeof(path));
        fp = fopen(path, "r");
        if (fp != NULL) {
            while (!found && fgets(line, sizeof(line), fp) != NULL) {
                strcpy(copy, line);
                if ((name = section_name(copy)) != NULL) {
                    in_section = (strcasecmp(name, app) == 0);
                } else if (in_section && key_value(line, &k, &v) && strcasecmp(k, key) == 0) {
                    n = copy_out(v, buf, size);
                    found = 1;
                }
            }
            fclose(fp);
        }
    }
    if (!found)
        n = copy_out(def, buf, size);
    return n;
}

unsigned int WritePrivateProfileString(const char *app, const char *key, const char *value,
                                       const char *file)
{
    char path[LINE_LEN], line[LINE_LEN], copy[LINE_LEN];
    char *name, *k, *v, *out = NULL;
    size_t out_len = 0, out_cap = 0;
    int in_section = 0, seen_section = 0, written = 0;
    FILE *fp;

    if (app == NULL || key == NULL || value == NULL || file == NULL)
        return 0;
    to_unix_path(file, path, sizeof(path));

#define APPEND(text) do { size_t l_ = strlen(text); \
        if (out_len + l_ + 1 > out_cap) { out_cap = (out_len + l_ + 1) * 2; out = realloc(out, out_cap); } \
        memcpy(out + out_len, text, l_ + 1); out_len += l_; } while (0)

    APPEND("");
    fp = fopen(path, "r");
    if (fp != NULL) {
        while (fgets(line, sizeof(line), fp) != NULL) {
            strcpy(copy, line);
            if ((name = section_name(copy)) != NULL) {
                if (in_section && !written) {
                    /* key not in the section: add it at the section's end */
                    snprintf(copy, sizeof(copy), "%s=%s\n", key, value);
                    APPEND(copy);
                    written = 1;
                }
                in_section = (strcasecmp(name, app) == 0);
                seen_section |= in_section;
                APPEND(line);
                continue;
            }
            strcpy(copy, line);
            if (in_section && !written && key_value(copy, &k, &v) && strcasecmp(k, key) == 0) {
                snprintf(copy, sizeof(copy), "%s=%s\n", key, value);
                APPEND(copy);
                written = 1;
                continue;
            }
            APPEND(line);
        }
        fclose(fp);
    }
    if (!written) {
        if (!seen_section) {
            snprintf(copy, sizeof(copy), "[%s]\n", app);
            APPEND(copy);
        }
        snprintf(copy, sizeof(copy), "%s=%s\n", key, value);
        APPEND(copy);
    }
#undef APPEND

    fp = fopen(path, "w");
    if (fp == NULL) {
        free(out);
        return 0;
    }
    fputs(out, fp);
    fclose(fp);
    free(out);
    return 1;
}
