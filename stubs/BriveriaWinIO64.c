/*
 * Stand-in for the vendor's native BriveriaWinIO64.dll, which can't be had here. It exports only
 * the two functions that src/NativeMethods.cs declares. Each call decodes its len bytes of
 * UTF-16LE into UTF-8 and appends one line, marked by the function that received it, to the file
 * that the environment variable TRACE_FILE names, or writes it to stderr when TRACE_FILE is unset.
 */
#include <stdio.h>
#include <stdlib.h>

static const unsigned char lead[] = { 0x00, 0xC0, 0xE0, 0xF0 };

static void trace(const char *mark, int len, const unsigned char *p)
{
    const char *path = getenv("TRACE_FILE");
    FILE *f = path ? fopen(path, "a") : stderr;
    if (!f)
    {
        return;
    }
    fprintf(f, "%s: ", mark);
    for (int i = 0; i + 1 < len; i += 2)
    {
        unsigned long c = p[i] | p[i + 1] << 8;
        unsigned long low = i + 3 < len ? (unsigned long)(p[i + 2] | p[i + 3] << 8) : 0;
        if (c >= 0xD800 && c < 0xDC00 && low >= 0xDC00 && low < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (low - 0xDC00);
            i += 2;
        }
        else if (c >= 0xD800 && c < 0xE000)
        {
            c = 0xFFFD;
        }
        /* n continuation bytes follow a lead byte that carries the top bits. */
        int n = c < 0x80 ? 0 : c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
        fputc(lead[n] | c >> (6 * n), f);
        while (n--)
        {
            fputc(0x80 | (c >> (6 * n) & 0x3F), f);
        }
    }
    fputc('\n', f);
    if (f != stderr)
    {
        fclose(f);
    }
}

void TraceOutput(int len, const void *ptr)
{
    trace("TraceOutput", len, ptr);
}

void TraceOutputCritical(int len, const void *ptr)
{
    trace("TraceOutputCritical", len, ptr);
}
