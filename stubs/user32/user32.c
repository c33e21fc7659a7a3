/*
 * STAND-IN for the parts of Windows' user32.dll that the viewer's forms call, for Mono on Linux.
 * Mono maps "user32.dll" to its own libMonoSupportW, whose SendMessage does nothing and which has
 * no GetScrollInfo, SetScrollInfo, GetCursorPos or GetWindowRect. EJViewer.exe.config maps
 * user32.dll to this library. SendMessage hands the message to Mono's own window messages
 * (System.Windows.Forms.XplatUI.SendMessage), so WM_CHAR and backspace reach a TextBox; the
 * cursor position comes from Control.MousePosition. The scroll-information calls report no range
 * and change nothing, and GetWindowRect reports failure, so the forms fall back on their defaults.
 * The Mono embedding functions below are exported by the mono process that loads this library.
 */
#include <stdint.h>
#include <string.h>

typedef struct _MonoObject MonoObject;
extern void *mono_image_loaded(const char *name);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern MonoObject *mono_runtime_invoke(void *method, void *obj, void **params, MonoObject **exc);
extern void *mono_object_unbox(MonoObject *obj);

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize, fMask; int32_t nMin, nMax; uint32_t nPage; int32_t nPos, nTrackPos; } SCROLLINFO;

static void *winforms_method(const char *klass, const char *method, int params)
{
    void *image = mono_image_loaded("System.Windows.Forms");
    void *k = image ? mono_class_from_name(image, "System.Windows.Forms", klass) : 0;
    return k ? mono_class_get_method_from_name(k, method, params) : 0;
}

intptr_t SendMessage(intptr_t hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    static void *send;
    MonoObject *exc = 0, *result;
    int32_t message = (int32_t)msg;
    void *args[4] = { &hwnd, &message, &wparam, &lparam };
    if (!send)
        send = winforms_method("XplatUI", "SendMessage", 4);
    if (!send)
        return 0;
    result = mono_runtime_invoke(send, 0, args, &exc);
    return exc || !result ? 0 : *(intptr_t *)mono_object_unbox(result);
}

intptr_t SendMessageA(intptr_t hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam) { return SendMessage(hwnd, msg, wparam, lparam); }
intptr_t SendMessageW(intptr_t hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam) { return SendMessage(hwnd, msg, wparam, lparam); }

int32_t GetCursorPos(POINT *point)
{
    static void *position;
    MonoObject *exc = 0, *result;
    if (!position)
        position = winforms_method("Control", "get_MousePosition", 0);
    result = position ? mono_runtime_invoke(position, 0, 0, &exc) : 0;
    if (!result || exc)
        return 0;
    memcpy(point, mono_object_unbox(result), sizeof(POINT));
    return 1;
}

int32_t GetScrollInfo(intptr_t hwnd, int32_t bar, SCROLLINFO *info)
{
    info->nMin = info->nMax = info->nPos = info->nTrackPos = 0;
    info->nPage = 0;
    return 0;
}

int32_t SetScrollInfo(intptr_t hwnd, int32_t bar, SCROLLINFO *info, int32_t redraw) { return 0; }
int32_t GetWindowRect(intptr_t hwnd, RECT *rect) { return 0; }
int32_t GetScrollRange(intptr_t hwnd, uint32_t bar, int32_t *min, int32_t *max) { *min = *max = 0; return 0; }
int32_t ShowScrollBar(intptr_t hwnd, int32_t bar, int32_t show) { return 1; }
int32_t GetScrollPos(intptr_t hwnd, int32_t bar) { return 0; }
int32_t EnableScrollBar(intptr_t hwnd, uint32_t flags, uint32_t arrows) { return 1; }
