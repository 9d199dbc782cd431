/*
 * Stand-in for Windows' kernel32 GetPrivateProfileString, which FrmRegister calls to read its
 * .ini file. Built as libkernel32.so beside ScreenControl.exe, where Mono looks for "kernel32".
 * Reads the real file: "[section]" lines and "key=value" lines, names matched without regard to
 * case, the value trimmed; the default when the file, section or key is absent. Copies at most
 * size - 1 characters and a terminating zero, and returns the number copied.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

static long copy_out(const char *value, char *ret, int size)
{
    size_t n = strlen(value);
    if (size <= 0)
        return 0;
    if (n > (size_t)size - 1)
        n = size - 1;
    memcpy(ret, value, n);
    ret[n] = '\0';
    return (long)n;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    char line[4096];
    int in_section = 0;
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f && section && key) {
        while (fgets(line, sizeof line, f)) {
            char *s = trim(line), *eq;
            if (*s == '[') {
                char *close = strchr(s, ']');
                if (close) {
                    *close = '\0';
                    in_section = strcasecmp(trim(s + 1), section) == 0;
                }
            } else if (in_section && (eq = strchr(s, '=')) != NULL) {
                *eq = '\0';
                if (strcasecmp(trim(s), key) == 0) {
                    fclose(f);
                    return copy_out(trim(eq + 1), ret, size);
                }
            }
        }
    }
    if (f)
        fclose(f);
    return copy_out(def ? def : "", ret, size);
}
