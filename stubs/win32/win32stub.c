/*
 * Stand-in for the Win32 calls the program makes through P/Invoke, built by the build with gcc as
 * libwin32stub.so next to the assembly and mapped in on non-Windows by the assembly's .config
 * (<dllmap dll="KERNEL32.DLL"/"user32.dll" target="libwin32stub.so" os="!windows"/>):
 * - KERNEL32.DLL GetPrivateProfileStringA / GetPrivateProfileString / WritePrivateProfileString, used
 *   by clsIni: real INI file reading and writing with Windows semantics (sections and keys matched
 *   without regard to case, the default when the key is missing, truncation to the buffer size, the
 *   number of chars copied as result, a NULL key lists the keys of the section; writing creates the
 *   file, section or key or replaces the value, a NULL value deletes the key, a NULL key the section).
 *   Mono hands strings over as UTF-8 char*; '\' in the file name is taken as '/'.
 * - user32.dll FlashWindowEx (frmMenuViwer's alarm flashing): does nothing and returns 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* The whole file as a NUL-terminated text (empty when it cannot be read). */
static char *load(const char *file, char *path, size_t pathsize)
{
    size_t i, n = 0, cap = 4096;
    char *text = malloc(cap);
    FILE *f;
    for (i = 0; file[i] && i < pathsize - 1; i++)
        path[i] = file[i] == '\\' ? '/' : file[i];
    path[i] = 0;
    f = fopen(path, "rb");
    if (f)
    {
        size_t r;
        while ((r = fread(text + n, 1, cap - n - 1, f)) > 0)
        {
            n += r;
            if (n + 1 == cap)
                text = realloc(text, cap *= 2);
        }
        fclose(f);
    }
    text[n] = 0;
    return text;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return name && strlen(name) == (size_t)(e - s) && strncasecmp(s, name, e - s) == 0;
}

/* Line [s, e): 1 = "[name]" (name in a..ae), 2 = "key=value" (key in a..ae, value in v..ve), 0 = other. */
static int parse(const char *s, const char *e, const char **a, const char **ae, const char **v, const char **ve)
{
    const char *p;
    trim(&s, &e);
    if (s < e && *s == '[' && (p = memchr(s, ']', e - s)) != NULL)
    {
        *a = s + 1; *ae = p;
        trim(a, ae);
        return 1;
    }
    if ((p = memchr(s, '=', e - s)) == NULL)
        return 0;
    *a = s; *ae = p; *v = p + 1; *ve = e;
    trim(a, ae);
    trim(v, ve);
    return 2;
}

static unsigned int get_string(const char *app, const char *key, const char *def,
                               char *buf, unsigned int size, const char *file)
{
    char path[4096];
    char *text = load(file, path, sizeof path);
    const char *s = text, *e, *a, *ae, *v = NULL, *ve = NULL;
    unsigned int n = 0;
    int insec = 0, found = 0;
    if (size == 0)
    {
        free(text);
        return 0;
    }
    for (; *s && !found; s = *e ? e + 1 : e)
    {
        int kind;
        e = strchr(s, '\n');
        if (!e) e = s + strlen(s);
        kind = parse(s, e, &a, &ae, &v, &ve);
        if (kind == 1)
            insec = same(a, ae, app);
        else if (kind == 2 && insec && key == NULL)
        {
            /* key list: "k1\0k2\0\0"; when it does not fit, the last one is cut and ends in two NULs */
            size_t len = ae - a;
            if (size < 2 || n + len + 2 > size)
            {
                if (size >= 2 && n < size - 2)
                    memcpy(buf + n, a, size - 2 - n);
                n = size >= 2 ? size - 2 : 0;
                found = 1;
                break;
            }
            memcpy(buf + n, a, len);
            n += len;
            buf[n++] = 0;
        }
        else if (kind == 2 && insec && same(a, ae, key))
            found = 1;
    }
    if (key == NULL)
    {
        buf[n] = 0;
        if (found && size >= 2) buf[size - 1] = 0;
    }
    else
    {
        if (!found)
        {
            v = def ? def : "";
            ve = v + strlen(v);
        }
        n = (unsigned int)(ve - v) < size - 1 ? (unsigned int)(ve - v) : size - 1;
        memcpy(buf, v, n);
        buf[n] = 0;
    }
    free(text);
    return n;
}

unsigned int GetPrivateProfileStringA(const char *app, const char *key, const char *def,
                                      char *buf, unsigned int size, const char *file)
{
    return get_string(app, key, def, buf, size, file);
}

int GetPrivateProfileString(const char *app, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    return (int)get_string(app, key, def, buf, (unsigned int)size, file);
}

/* Rewrites the file as text[0, cut) + the new lines + text[resume, end). Returns nonzero on success. */
int WritePrivateProfileString(const char *app, const char *key, const char *val, const char *file)
{
    char path[4096];
    char *text = load(file, path, sizeof path);
    size_t len = strlen(text), cut = len, resume = len, after = 0;
    const char *s = text, *e, *a, *ae, *v, *ve;
    int insec = 0, hadsec = 0, found = 0, ok;
    FILE *f;
    for (; *s; s = *e ? e + 1 : e)
    {
        int kind;
        e = strchr(s, '\n');
        if (!e) e = s + strlen(s);
        kind = parse(s, e, &a, &ae, &v, &ve);
        if (kind == 1 && insec)
            break;                               /* end of the section */
        if (kind == 1 && same(a, ae, app))
        {
            insec = hadsec = 1;
            cut = s - text;                      /* for deleting the section */
        }
        if (insec && kind != 0)
            after = (*e ? e + 1 : e) - text;     /* just after the section's last entry */
        if (insec && kind == 2 && key && same(a, ae, key))
        {
            found = 1;
            cut = s - text;
            resume = after;
            break;
        }
    }
    if (key == NULL)
        resume = hadsec ? (size_t)(s - text) : len;
    else if (!found && hadsec)
        cut = resume = after;
    f = fopen(path, "wb");
    if (!f)
    {
        free(text);
        return 0;
    }
    fwrite(text, 1, cut, f);
    if (key && val)
    {
        if (cut > 0 && text[cut - 1] != '\n')
            fputs("\r\n", f);
        if (!hadsec)
            fprintf(f, "[%s]\r\n", app);
        fprintf(f, "%s=%s\r\n", key, val);
    }
    fwrite(text + resume, 1, len - resume, f);
    ok = fclose(f) == 0;
    free(text);
    return ok;
}

/* FlashWindowEx(PFLASHWINFO): no taskbar to flash here. */
int FlashWindowEx(void *pfwi)
{
    (void)pfwi;
    return 0;
}
