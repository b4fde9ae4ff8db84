/* Stand-in for Windows' kernel32, which these machines lack: only LCMapStringW, the Unicode
 * entry that Mono looks up for GetFirstMenu's LCMapString call. LCMAP_SIMPLIFIED_CHINESE and
 * LCMAP_TRADITIONAL_CHINESE hand the text to OpenCC's t2s and s2t conversions; any other
 * flags copy it. Strings are UTF-16, as Mono marshals them; the locale is not used.
 * Built by scripts/start.sh: gcc -shared -fPIC kernel32.c -lopencc -o libkernel32.so */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <opencc/opencc.h>

#define LCMAP_SIMPLIFIED_CHINESE 0x02000000
#define LCMAP_TRADITIONAL_CHINESE 0x04000000

static size_t utf16_to_utf8(const uint16_t *in, int count, char *out)
{
    size_t n = 0;
    for (int i = 0; i < count; i++) {
        uint32_t c = in[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < count) {
            c = 0x10000 + ((c - 0xD800) << 10) + (in[++i] - 0xDC00);
        }
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return n;
}

static int utf8_to_utf16(const unsigned char *in, uint16_t *out)
{
    int n = 0;
    while (*in) {
        uint32_t c;
        if (*in < 0x80) {
            c = *in++;
        } else if (*in < 0xE0) {
            c = (in[0] & 0x1F) << 6 | (in[1] & 0x3F);
            in += 2;
        } else if (*in < 0xF0) {
            c = (in[0] & 0x0F) << 12 | (in[1] & 0x3F) << 6 | (in[2] & 0x3F);
            in += 3;
        } else {
            c = (in[0] & 0x07) << 18 | (in[1] & 0x3F) << 12 | (in[2] & 0x3F) << 6 | (in[3] & 0x3F);
            in += 4;
        }
        if (c >= 0x10000) {
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 + (c >> 10));
            c = 0xDC00 + (c & 0x3FF);
        }
        out[n++] = (uint16_t)c;
    }
    return n;
}

int LCMapStringW(uint32_t locale, uint32_t flags, const uint16_t *src, int cchSrc, uint16_t *dest, int cchDest)
{
    (void)locale;
    if (cchSrc < 0) {
        for (cchSrc = 0; src[cchSrc]; cchSrc++) {
        }
        cchSrc++;
    }
    const char *config = flags & LCMAP_SIMPLIFIED_CHINESE ? OPENCC_DEFAULT_CONFIG_TRAD_TO_SIMP
                       : flags & LCMAP_TRADITIONAL_CHINESE ? OPENCC_DEFAULT_CONFIG_SIMP_TO_TRAD : NULL;
    uint16_t *mapped = (uint16_t *)src;
    int count = cchSrc;
    if (config) {
        opencc_t cc = opencc_open(config);
        if (cc == (opencc_t)-1) {
            return 0;
        }
        char *text = malloc((size_t)cchSrc * 4 + 1);
        size_t length = utf16_to_utf8(src, cchSrc, text);
        char *converted = opencc_convert_utf8(cc, text, length);
        mapped = malloc((strlen(converted) + 1) * sizeof(uint16_t));
        count = utf8_to_utf16((const unsigned char *)converted, mapped);
        opencc_convert_utf8_free(converted);
        free(text);
        opencc_close(cc);
    }
    if (cchDest > 0) {
        count = count < cchDest ? count : cchDest;
        memmove(dest, mapped, (size_t)count * sizeof(uint16_t));
    }
    if (mapped != src) {
        free(mapped);
    }
    return count;
}
