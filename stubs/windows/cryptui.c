/* Stand-in for Windows' certificate import wizard in CryptUI.dll (not BelvaTia's code). Mono
 * loads it as libCryptUI.so from LD_LIBRARY_PATH. CryptUIWizImport hands the PFX file and its
 * password to ImportPfx.exe, run under Mono, which imports it with its key into the user's
 * personal store as the wizard does; it returns FALSE with the Win32 error in errno (which Mono
 * reads as the last error) when the file cannot be read or the password is wrong. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint32_t dwSize;
    uint32_t dwSubjectChoice;
    const uint16_t *pwszFileName;
    uint32_t dwFlags;
    const uint16_t *pwszPassword;
} CRYPTUI_WIZ_IMPORT_SRC_INFO;

/* UTF-16 to UTF-8, wrapped in single quotes for the shell. */
static char *quoted_utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    char *out = malloc(n * 4 * 4 + 3), *p = out;
    *p++ = '\'';
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c == '\'') {
            memcpy(p, "'\\''", 4);
            p += 4;
        } else if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p++ = '\'';
    *p = 0;
    return out;
}

int CryptUIWizImport(uint32_t dwFlags, void *hwndParent, const uint16_t *pwszWizardTitle,
                     const CRYPTUI_WIZ_IMPORT_SRC_INFO *pImportSrc, void *hDestCertStore)
{
    char *file = quoted_utf8(pImportSrc->pwszFileName);
    char *password = quoted_utf8(pImportSrc->pwszPassword);
    const char *helper = getenv("CRYPTUI_IMPORT_HELPER");
    char *command = malloc(strlen(file) + strlen(password) + (helper ? strlen(helper) : 0) + 64);
    /* The helper reads the password from its standard input and prints its Win32 result. */
    sprintf(command, "printf '%%s' %s | mono '%s' %s", password, helper ? helper : "", file);
    int code = 1;
    FILE *out = popen(command, "r");
    if (out) {
        if (fscanf(out, "%d", &code) != 1)
            code = 1;
        pclose(out);
    }
    free(file);
    free(password);
    free(command);
    if (code == 0)
        return 1;
    errno = code == 1 ? 13 : code; /* 13: ERROR_INVALID_DATA */
    return 0;
}
