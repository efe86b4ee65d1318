/* Stand-in for the INI functions of Windows' KERNEL32.DLL (GetPrivateProfileStringW,
 * WritePrivateProfileStringW), built as a file named KERNEL32.DLL beside ValdeMex.exe.
 * Strings arrive as UTF-16, as the DllImports with CharSet.Unicode hand them over. */
#include "ini.h"
#include <stdlib.h>
#include <string.h>

uint32_t GetPrivateProfileStringW(const uint16_t *app, const uint16_t *key, const uint16_t *def,
                                  uint16_t *out, uint32_t size, const uint16_t *file)
{
    if (!out || size == 0) return 0;
    char *a = u16_to_u8(app), *k = u16_to_u8(key), *f = u16_to_u8(file);
    char value[4096];
    if (!ini_get(f, a, k, value, sizeof value)) {
        char *d = def ? u16_to_u8(def) : strdup("");
        strcpy(value, d);
        free(d);
    }
    free(a); free(k); free(f);
    size_t n;
    uint16_t *w = u8_to_u16(value, &n);
    if (n > size - 1) n = size - 1;
    memcpy(out, w, n * sizeof(uint16_t));
    out[n] = 0;
    free(w);
    return (uint32_t)n;
}

int WritePrivateProfileStringW(const uint16_t *app, const uint16_t *key, const uint16_t *value,
                               const uint16_t *file)
{
    char *a = u16_to_u8(app), *k = u16_to_u8(key), *v = u16_to_u8(value), *f = u16_to_u8(file);
    int ok = ini_set(f, a, k, v);
    free(a); free(k); free(v); free(f);
    return ok;
}
