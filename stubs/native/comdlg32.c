/* Stand-in for comdlg32 (GetOpenFileName/GetSaveFileName): answers as a user pressing OK on the
   prefilled name (lpstrFile joined to lpstrInitialDir, lpstrDefExt added when it has none);
   FALSE when the name is empty. Strings arrive as UTF-8 (Mono marshals CharSet.Auto as ANSI on Unix). */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct {
    uint32_t lStructSize;
    void *hwndOwner, *hInstance;
    const char *lpstrFilter;
    char *lpstrCustomFilter;
    uint32_t nMaxCustFilter, nFilterIndex;
    char *lpstrFile;
    uint32_t nMaxFile;
    char *lpstrFileTitle;
    uint32_t nMaxFileTitle;
    const char *lpstrInitialDir, *lpstrTitle;
    uint32_t Flags;
    uint16_t nFileOffset, nFileExtension;
    const char *lpstrDefExt;
    intptr_t lCustData;
    void *lpfnHook;
    const char *lpTemplateName;
    void *pvReserved;
    uint32_t dwReserved, FlagsEx;
} OPENFILENAME;

static int answer(OPENFILENAME *ofn)
{
    char path[4096];
    const char *dir, *name, *dot;
    size_t n;

    if (!ofn || !ofn->lpstrFile || !ofn->lpstrFile[0])
        return 0;
    dir = ofn->lpstrInitialDir;
    if (ofn->lpstrFile[0] == '/' || !dir || !dir[0])
        n = snprintf(path, sizeof path, "%s", ofn->lpstrFile);
    else
        n = snprintf(path, sizeof path, "%s%s%s", dir, strchr("/\\", dir[strlen(dir) - 1]) ? "" : "/", ofn->lpstrFile);
    name = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    dot = strrchr(name, '.');
    if (!dot && ofn->lpstrDefExt && ofn->lpstrDefExt[0])
        n += snprintf(path + n, sizeof path - n, ".%s", ofn->lpstrDefExt);
    if (n >= sizeof path || n + 1 > ofn->nMaxFile)
        return 0;
    memcpy(ofn->lpstrFile, path, n + 1);
    return 1;
}

int GetOpenFileName(OPENFILENAME *ofn) { return answer(ofn); }
int GetSaveFileName(OPENFILENAME *ofn) { return answer(ofn); }
