/*
 * winstub.c - a stand-in for the Windows DLLs under Mono.
 *
 * SyMenu declares its Win32 calls in SyMenu.Libraries.Windows.WindowsAPI (user32, kernel32,
 * shell32, comctl32, ole32, msi), in Windows.Impersonation.UserCredentials (advapi32) and in
 * SyProgressBar (uxtheme). On Linux, Mono dllmap entries
 * (SyMenu.Libraries.dll.config, SyMenu.exe.config) send those DLL names to this library,
 * libsymenuwin32.so, which answers each call plainly:
 *   - actions succeed and do nothing (hooks are "installed" but never called, messages,
 *     drag images, input and dialogs have no effect);
 *   - queries answer "nothing" (no key down, no foreground window, no MSI shortcut, scroll 0,
 *     no resources in a file loaded as data);
 *   - logons of another user are refused (run as another user shows its own error);
 *   - the Start Menu lookups answer one folder of this machine that stands for the Start Menu:
 *     $SYMENU_STARTMENU if set, else $HOME/.local/share/applications;
 *   - the native file and folder pickers answer $SYMENU_OPENFILE / $SYMENU_SELECTFOLDER, else
 *     "cancelled";
 *   - GetWindowDC answers a GDI+ graphics on a 1x1 scratch bitmap (Mono's Graphics.FromHdc takes
 *     a libgdiplus graphics as HDC), so callers can draw on it and nothing shows.
 *
 * Built by the SyMenu.Libraries project: gcc -shared -fPIC -o libsymenuwin32.so winstub.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int BOOL;
typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

#define EXPORT __attribute__((visibility("default")))
#define S_OK 0
#define E_FAIL ((HRESULT)0x80004005)
#define ERROR_FUNCTION_FAILED 1627
#define INSTALLSTATE_UNKNOWN (-1)
#define MAX_PATH 260

/* ---- the folder that stands for the Start Menu ---- */

/* UTF-8 to UTF-16, at most max units including the terminating 0; returns units written. */
static size_t utf8_to_utf16(const char *s, WCHAR *out, size_t max)
{
    size_t n = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && n + 1 < max) {
        uint32_t c = *p++;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (extra) c &= 0x3F >> extra;
        while (extra-- && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 >= max) break;
            c -= 0x10000;
            out[n++] = (WCHAR)(0xD800 + (c >> 10));
            out[n++] = (WCHAR)(0xDC00 + (c & 0x3FF));
        } else {
            out[n++] = (WCHAR)c;
        }
    }
    out[n] = 0;
    return n;
}

static const char *start_menu_folder(void)
{
    static char path[4096];
    const char *env = getenv("SYMENU_STARTMENU");
    if (env && *env)
        return env;
    const char *home = getenv("HOME");
    strcpy(path, home && *home ? home : "/tmp");
    strncat(path, "/.local/share/applications", sizeof(path) - strlen(path) - 1);
    return path;
}

static const GUID FOLDERID_StartMenu =
    { 0x625B53C3, 0xAB48, 0x4EC1, { 0xBA, 0x1F, 0xA1, 0xEF, 0x41, 0x46, 0xFC, 0x19 } };
static const GUID FOLDERID_CommonStartMenu =
    { 0xA4115719, 0xD62E, 0x491D, { 0xAA, 0x7C, 0xE7, 0x4B, 0x8B, 0xE3, 0xB0, 0x67 } };
static const GUID FOLDERID_Programs =
    { 0xA77F5D77, 0x2E2B, 0x44C3, { 0xA6, 0xA2, 0xAB, 0xA6, 0x01, 0x05, 0x4A, 0x51 } };
static const GUID FOLDERID_CommonPrograms =
    { 0x0139D44E, 0x6AFE, 0x49F2, { 0x86, 0x90, 0x3D, 0xAF, 0xCA, 0xE6, 0xFF, 0xB8 } };

/* CSIDL_PROGRAMS, CSIDL_STARTMENU, CSIDL_COMMON_STARTMENU, CSIDL_COMMON_PROGRAMS */
static int is_start_menu_csidl(int csidl)
{
    csidl &= 0xFF;
    return csidl == 0x02 || csidl == 0x0B || csidl == 0x16 || csidl == 0x17;
}

static int is_start_menu_guid(const GUID *id)
{
    return id && (!memcmp(id, &FOLDERID_StartMenu, sizeof(GUID))
               || !memcmp(id, &FOLDERID_CommonStartMenu, sizeof(GUID))
               || !memcmp(id, &FOLDERID_Programs, sizeof(GUID))
               || !memcmp(id, &FOLDERID_CommonPrograms, sizeof(GUID)));
}

/* ---- shell32 / ole32 ---- */

/* The string is allocated with malloc; CoTaskMemFree (and Mono's Marshal.FreeCoTaskMem) free it. */
EXPORT HRESULT SHGetKnownFolderPath(const GUID *rfid, uint32_t dwFlags, void *hToken, WCHAR **ppszPath)
{
    if (!ppszPath)
        return E_FAIL;
    *ppszPath = NULL;
    if (!is_start_menu_guid(rfid))
        return E_FAIL;
    const char *folder = start_menu_folder();
    size_t max = strlen(folder) * 2 + 1;
    WCHAR *w = malloc(max * sizeof(WCHAR));
    if (!w)
        return E_FAIL;
    utf8_to_utf16(folder, w, max);
    *ppszPath = w;
    return S_OK;
}

EXPORT BOOL SHGetSpecialFolderPath(void *hwndOwner, WCHAR *lpszPath, int nFolder, BOOL fCreate)
{
    if (!lpszPath)
        return 0;
    lpszPath[0] = 0;
    if (!is_start_menu_csidl(nFolder))
        return 0;
    utf8_to_utf16(start_menu_folder(), lpszPath, MAX_PATH);
    return 1;
}

EXPORT void CoTaskMemFree(void *pv)
{
    free(pv);
}

EXPORT BOOL ShellExecuteEx(void *lpExecInfo)
{
    return 1;
}

EXPORT HRESULT SHOpenWithDialog(void *hwndParent, const void *oOAI)
{
    return S_OK;
}

/* ---- comdlg32 / shell32: the native file and folder pickers ----
 * No dialog can be shown here. The pickers answer the path held by $SYMENU_OPENFILE (file) or
 * $SYMENU_SELECTFOLDER (folder) as if the user had chosen it; when the variable is unset they
 * answer "cancelled". */

typedef struct {
    uint32_t lStructSize; void *hwndOwner; void *hInstance; const WCHAR *lpstrFilter;
    WCHAR *lpstrCustomFilter; uint32_t nMaxCustFilter; uint32_t nFilterIndex;
    WCHAR *lpstrFile; uint32_t nMaxFile;
    /* the remaining fields are not read */
} OPENFILENAMEW_HEAD;

EXPORT BOOL GetOpenFileName(OPENFILENAMEW_HEAD *ofn)
{
    const char *chosen = getenv("SYMENU_OPENFILE");
    if (!ofn || !ofn->lpstrFile || ofn->nMaxFile == 0 || !chosen || !*chosen)
        return 0;
    utf8_to_utf16(chosen, ofn->lpstrFile, ofn->nMaxFile);
    return 1;
}

/* The "item id list" handed back is a malloc'd copy of the chosen path; CoTaskMemFree frees it. */
EXPORT void *SHBrowseForFolder(void *lpbi)
{
    const char *chosen = getenv("SYMENU_SELECTFOLDER");
    if (!chosen || !*chosen)
        return NULL;
    return strdup(chosen);
}

EXPORT BOOL SHGetPathFromIDList(const void *pidl, WCHAR *pszPath)
{
    if (!pidl || !pszPath)
        return 0;
    utf8_to_utf16((const char *)pidl, pszPath, MAX_PATH);
    return 1;
}

/* ---- user32: hooks and keyboard ---- */

static int next_hook = 0x10000;

EXPORT int SetWindowsHookEx(int idHook, void *lpfn, void *hMod, uint32_t dwThreadId)
{
    return next_hook++;
}

EXPORT BOOL UnhookWindowsHookEx(int idHook)
{
    return 1;
}

EXPORT int CallNextHookEx(int idHook, int nCode, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

EXPORT int16_t GetKeyState(int nVirtKey)
{
    return 0;
}

/* ---- user32: windows, messages, painting, input ---- */

EXPORT intptr_t SendMessage(void *hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

/* A libgdiplus graphics on a 1x1 bitmap, made once: Mono's Graphics.FromHdc(hdc) hands hdc to
 * GdipCreateFromHDC, which treats it as a libgdiplus graphics. 0 if libgdiplus is not at hand. */
static void *scratch_dc;

EXPORT void *GetWindowDC(void *hWnd)
{
    if (!scratch_dc) {
        void *lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
        if (!lib)
            lib = dlopen("libgdiplus.so", RTLD_LAZY);
        if (!lib)
            return NULL;
        int (*createBitmap)(int, int, int, int, void *, void **) =
            (int (*)(int, int, int, int, void *, void **))dlsym(lib, "GdipCreateBitmapFromScan0");
        int (*getGraphics)(void *, void **) =
            (int (*)(void *, void **))dlsym(lib, "GdipGetImageGraphicsContext");
        void *bitmap = NULL, *graphics = NULL;
        if (!createBitmap || !getGraphics
            || createBitmap(1, 1, 0, 0x26200A /* PixelFormat32bppARGB */, NULL, &bitmap) != 0
            || getGraphics(bitmap, &graphics) != 0)
            return NULL;
        scratch_dc = graphics;
    }
    return scratch_dc;
}

EXPORT int ReleaseDC(void *hWnd, void *hDC)
{
    return 1;
}

EXPORT int GetScrollPos(void *hWnd, int nBar)
{
    return 0;
}

EXPORT int SetScrollPos(void *hWnd, int nBar, int nPos, BOOL bRedraw)
{
    return 0;
}

EXPORT void *GetForegroundWindow(void)
{
    return NULL;
}

EXPORT BOOL SetForegroundWindow(void *hWnd)
{
    return 1;
}

EXPORT BOOL DestroyIcon(void *hIcon)
{
    return 1;
}

/* No taskbar window here. */
EXPORT void *FindWindow(const WCHAR *lpClassName, const WCHAR *lpWindowName)
{
    return NULL;
}

EXPORT void *SetParent(void *hWndChild, void *hWndNewParent)
{
    return NULL;
}

EXPORT uint32_t GetWindowThreadProcessId(void *hWnd, uint32_t *lpdwProcessId)
{
    if (lpdwProcessId)
        *lpdwProcessId = 0;
    return 0;
}

EXPORT BOOL AttachThreadInput(uint32_t idAttach, uint32_t idAttachTo, BOOL fAttach)
{
    return 1;
}

EXPORT uint32_t SendInput(uint32_t nInputs, void *pInputs, int cbSize)
{
    return nInputs;
}

/* ---- kernel32 ---- */

static char module_handle;

EXPORT void *GetModuleHandle(const WCHAR *lpModuleName)
{
    return &module_handle;
}

EXPORT uint32_t GetCurrentThreadId(void)
{
    return (uint32_t)syscall(SYS_gettid);
}

/* ---- kernel32 / user32: resources of .exe and .dll files ----
 * A file loaded as data gets a handle but holds no resources here: the enumeration finds none
 * and every lookup fails, so the icon readers keep their default icon. */

static char library_handle;

EXPORT void *LoadLibraryEx(const WCHAR *lpFileName, void *hFile, uint32_t dwFlags)
{
    return lpFileName ? &library_handle : NULL;
}

EXPORT BOOL FreeLibrary(void *hModule)
{
    return 1;
}

EXPORT BOOL EnumResourceNames(void *hModule, const void *lpszType, void *lpEnumFunc, intptr_t lParam)
{
    return 0;
}

EXPORT void *FindResource(void *hModule, const void *lpName, const void *lpType)
{
    return NULL;
}

EXPORT void *LoadResource(void *hModule, void *hResInfo)
{
    return NULL;
}

EXPORT void *LockResource(void *hResData)
{
    return NULL;
}

EXPORT uint32_t SizeofResource(void *hModule, void *hResInfo)
{
    return 0;
}

EXPORT void *LoadIcon(void *hInstance, const void *lpIconName)
{
    return NULL;
}

EXPORT int LookupIconIdFromDirectoryEx(const void *presbits, BOOL fIcon, int cxDesired, int cyDesired, uint32_t Flags)
{
    return 0;
}

EXPORT void *CreateIconFromResourceEx(const void *pbIconBits, uint32_t cbIconBits, BOOL fIcon, uint32_t dwVersion,
                                      int cxDesired, int cyDesired, uint32_t uFlags)
{
    return NULL;
}

/* ---- comctl32 ---- */

EXPORT void InitCommonControls(void)
{
}

EXPORT BOOL ImageList_BeginDrag(void *himlTrack, int iTrack, int dxHotspot, int dyHotspot)
{
    return 1;
}

EXPORT BOOL ImageList_DragEnter(void *hwndLock, int x, int y)
{
    return 1;
}

EXPORT BOOL ImageList_DragMove(int x, int y)
{
    return 1;
}

EXPORT BOOL ImageList_DragShowNolock(BOOL fShow)
{
    return 1;
}

EXPORT void ImageList_EndDrag(void)
{
}

/* ---- msi: no file is an installer shortcut ---- */

EXPORT uint32_t MsiGetShortcutTarget(const WCHAR *szShortcutTarget, WCHAR *szProductCode,
                                     WCHAR *szFeatureId, WCHAR *szComponentCode)
{
    if (szProductCode) szProductCode[0] = 0;
    if (szFeatureId) szFeatureId[0] = 0;
    if (szComponentCode) szComponentCode[0] = 0;
    return ERROR_FUNCTION_FAILED;
}

EXPORT int MsiGetComponentPath(const WCHAR *szProduct, const WCHAR *szComponent,
                               WCHAR *lpPathBuf, int *pcchBuf)
{
    if (lpPathBuf && pcchBuf && *pcchBuf > 0) lpPathBuf[0] = 0;
    if (pcchBuf) *pcchBuf = 0;
    return INSTALLSTATE_UNKNOWN;
}

/* ---- uxtheme ---- */

EXPORT HRESULT SetWindowTheme(void *hWnd, const void *pszSubAppName, const void *pszSubIdList)
{
    return S_OK;
}

/* ---- advapi32: no other account can be logged on here ---- */

#include <errno.h>
#define ERROR_LOGON_FAILURE 1326

/* Refuses every logon, as Windows does for an unknown user or a wrong password: FALSE, no token,
   and ERROR_LOGON_FAILURE as the last error (Mono reads it from errno). */
EXPORT BOOL LogonUserW(const WCHAR *lpszUsername, const WCHAR *lpszDomain, const WCHAR *lpszPassword,
                       uint32_t dwLogonType, uint32_t dwLogonProvider, void **phToken)
{
    if (phToken) *phToken = 0;
    errno = ERROR_LOGON_FAILURE;
    return 0;
}
