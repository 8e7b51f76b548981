/*
 * Stand-in for kernel32's GetPrivateProfileString and WritePrivateProfileString (Windows' own DLL,
 * not under Mono), the two INI calls INITools makes through [DllImport("kernel32")]. Built as
 * libkernel32.so, which Mono finds next to ValreRa.Libs.dll. An INI file is "[section]" lines
 * followed by "key=value" lines; names match without regard to case, keys and values are trimmed.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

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

/* Section name of a "[name]" line (the line is changed), or NULL for any other line. */
static char *section_of(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || (e = strchr(s, ']')) == NULL)
        return NULL;
    *e = '\0';
    return trim(s + 1);
}

/* Key of a "key=value" line (the line is changed, *value set), or NULL for any other line. */
static char *key_of(char *line, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return NULL;
    *eq = '\0';
    *value = trim(eq + 1);
    return trim(line);
}

/* Copies the value of key in section into retVal (at most size - 1 bytes), or def when the file,
 * the section or the key is missing; returns the length copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size,
                            const char *filePath)
{
    char line[4096], copy[4096], *name, *value;
    const char *found = def ? def : "";
    int in = 0;
    FILE *f = fopen(filePath, "r");

    while (f && fgets(line, sizeof line, f)) {
        strcpy(copy, line);
        if ((name = section_of(copy)) != NULL)
            in = strcasecmp(name, section) == 0;
        else if (in && (name = key_of(line, &value)) != NULL && strcasecmp(name, key) == 0) {
            found = value;
            break;
        }
    }
    snprintf(retVal, size, "%s", found);
    if (f)
        fclose(f);
    return (int)strlen(retVal);
}

/* Sets key in section to val: the key's line is replaced, or added at the end of the section, or
 * the section is added at the end of the file (which is created when missing). Returns 0 on failure. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char *text = NULL, *line, *next, copy[4096], *name, *value;
    long length = 0;
    int in = 0, seen = 0, done = 0;
    FILE *f = fopen(filePath, "r");

    if (f) {
        fseek(f, 0, SEEK_END);
        length = ftell(f);
        rewind(f);
        text = calloc(length + 1, 1);
        if (text == NULL || fread(text, 1, length, f) != (size_t)length) {
            fclose(f);
            free(text);
            return 0;
        }
        fclose(f);
    }
    if ((f = fopen(filePath, "w")) == NULL) {
        free(text);
        return 0;
    }
    for (line = text; line && *line; line = next) {
        next = strchr(line, '\n');
        if (next)
            *next++ = '\0';
        snprintf(copy, sizeof copy, "%s", line);
        if ((name = section_of(copy)) != NULL) {
            if (in && !done) {
                fprintf(f, "%s=%s\n", key, val);
                done = 1;
            }
            in = strcasecmp(name, section) == 0;
            seen |= in;
        } else if (in && !done && (name = key_of(copy, &value)) != NULL && strcasecmp(name, key) == 0) {
            fprintf(f, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fprintf(f, "%s\n", line);
    }
    if (!done) {
        if (!seen)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    free(text);
    return fclose(f) == 0;
}
