/* Stand-in support: the INI file engine and UTF-16 helpers shared by the native stand-ins
 * (KERNEL32.DLL and CV16ST). Not the Windows API itself; see stubs/README.md. */
#ifndef STUB_INI_H
#define STUB_INI_H
#include <stddef.h>
#include <stdint.h>

/* Backslashes become slashes, so Windows-style paths work on this machine. */
void ini_path(const char *in, char *out, size_t outsz);
/* Value of key in section (both matched without case); 1 when found, else 0. */
int ini_get(const char *path, const char *section, const char *key, char *out, size_t outsz);
/* Adds or replaces key in section; creates the section and the file when missing. */
int ini_set(const char *path, const char *section, const char *key, const char *value);

/* NUL-terminated UTF-16 to malloc'd UTF-8 and back. */
char *u16_to_u8(const uint16_t *s);
uint16_t *u8_to_u16(const char *s, size_t *len);
#endif
