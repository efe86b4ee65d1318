/* Stand-in for the CV16 common library CV16CmnCls.dll (the maker's, not served anywhere): the
 * message box, the tool colours and the colour-button drawing that CmnClsCS calls. Buttons are
 * painted through libgdiplus on the HDC that Mono's Graphics.GetHdc() hands out. Messages go to
 * standard error, one a line, answered as a user who accepts. See stubs/README.md. */
#include "ini.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int width, height; } SIZE;
typedef struct { float x, y, w, h; } RectF;

/* The libgdiplus calls used here (flat GDI+ API). */
int GdipCreateFromHDC(void *hdc, void **graphics);
int GdipDeleteGraphics(void *graphics);
int GdipCreateSolidFill(uint32_t argb, void **brush);
int GdipDeleteBrush(void *brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int w, int h);
int GdipCreatePen1(uint32_t argb, float width, int unit, void **pen);
int GdipDeletePen(void *pen);
int GdipDrawRectangleI(void *graphics, void *pen, int x, int y, int w, int h);
int GdipCreateFontFamilyFromName(const uint16_t *name, void *collection, void **family);
int GdipGetGenericFontFamilySansSerif(void **family);
int GdipDeleteFontFamily(void *family);
int GdipCreateFont(void *family, float size, int style, int unit, void **font);
int GdipDeleteFont(void *font);
int GdipCreateStringFormat(int flags, int lang, void **format);
int GdipDeleteStringFormat(void *format);
int GdipSetStringFormatAlign(void *format, int align);
int GdipSetStringFormatLineAlign(void *format, int align);
int GdipDrawString(void *graphics, const uint16_t *text, int length, void *font, const RectF *rect,
                   void *format, void *brush);

enum { IDOK = 1, IDYES = 6, MB_YESNOCANCEL = 3, MB_YESNO = 4 };
enum { UnitPixel = 2, FontStyleBold = 1, AlignNear = 0, AlignCenter = 1, AlignFar = 2 };

/* RGB of each EnumColorName entry, in its order. */
static const uint32_t colors[] = {
    0xF0F0F0, /* eControl */
    0xC6D4FF, /* eLightBlue_OK */
    0xFFBFBF, /* eLightRed_CancelExit */
    0xE2CCFF, /* eLightPurple_Help */
    0xD6FFBD, /* eLightGreen_SetBtn */
    0xFFDDB0, /* eLightOrange_RegSetBtn */
    0xFFC8E4, /* ePink_ReserveBtn */
    0x3C78D8, /* eBlue_RepView */
    0x8FD16A, /* eGreen_FeatureBtn */
    0xFFFFE0, /* eLightLightYellow_PgmFile */
    0xFFE8F0, /* eLightLightPink_LogoFile */
    0xFF9933, /* eOrange_LightUp */
    0xFFFFC1, /* eLightYellow_TabSelected */
    0xDCECC3, /* eLightGreen_TabNoSelected */
};

void GetToolsColor(int type, int *red, int *green, int *blue)
{
    if (type < 0 || type >= (int)(sizeof colors / sizeof colors[0])) return;
    *red = colors[type] >> 16;
    *green = colors[type] >> 8 & 0xFF;
    *blue = colors[type] & 0xFF;
}

int CmnClsMessageBox(void *parent, const char *text, const char *caption, uint64_t type)
{
    (void)parent;
    fprintf(stderr, "%s: ", caption ? caption : "");
    for (const char *p = text ? text : ""; *p; p++)
        fputc(*p == '\r' || *p == '\n' ? ' ' : *p, stderr);
    fputc('\n', stderr);
    int buttons = type & 0xF;
    return buttons == MB_YESNO || buttons == MB_YESNOCANCEL ? IDYES : IDOK;
}

int SetForegroundWindowEx(void *hwnd, int show)
{
    (void)hwnd; (void)show;
    return 0;
}

/* COLORREF keeps red in the low byte; GDI+ wants ARGB. */
static uint32_t argb(int colorref)
{
    return 0xFF000000u | (colorref & 0xFF) << 16 | (colorref & 0xFF00) | (colorref >> 16 & 0xFF);
}

void DrawButtonFace(void *hdc, RECT rc, int color, int focus, int hover, int disabled)
{
    void *g, *brush, *pen;
    if (GdipCreateFromHDC(hdc, &g) != 0) return;
    uint32_t face = disabled ? 0xFFD8D8D8 : argb(color);
    if (hover && !disabled) /* a lighter face under the mouse */
        face = 0xFF000000 | ((face >> 16 & 0xFF) + 255) / 2 << 16 | ((face >> 8 & 0xFF) + 255) / 2 << 8 | ((face & 0xFF) + 255) / 2;
    int w = rc.right - rc.left, h = rc.bottom - rc.top;
    GdipCreateSolidFill(face, &brush);
    GdipFillRectangleI(g, brush, rc.left, rc.top, w, h);
    GdipCreatePen1(focus ? 0xFF404040 : 0xFF909090, focus ? 2.0f : 1.0f, UnitPixel, &pen);
    GdipDrawRectangleI(g, pen, rc.left, rc.top, w - 1, h - 1);
    GdipDeletePen(pen);
    GdipDeleteBrush(brush);
    GdipDeleteGraphics(g);
}

static void draw_text(void *hdc, RECT rc, const char *text, int bold, float size, int align, int grey)
{
    void *g, *family = NULL, *font, *format, *brush;
    if (!text || GdipCreateFromHDC(hdc, &g) != 0) return;
    uint16_t *name = u8_to_u16("Noto Sans CJK JP", NULL);
    if (GdipCreateFontFamilyFromName(name, NULL, &family) != 0)
        GdipGetGenericFontFamilySansSerif(&family);
    free(name);
    GdipCreateFont(family, size, bold ? FontStyleBold : 0, UnitPixel, &font);
    GdipCreateStringFormat(0, 0, &format);
    GdipSetStringFormatAlign(format, align);
    GdipSetStringFormatLineAlign(format, AlignCenter);
    GdipCreateSolidFill(grey ? 0xFF808080 : 0xFF000000, &brush);
    size_t n;
    uint16_t *w = u8_to_u16(text, &n);
    RectF r = { rc.left + 8.0f, (float)rc.top, rc.right - rc.left - 16.0f, (float)(rc.bottom - rc.top) };
    GdipDrawString(g, w, (int)n, font, &r, format, brush);
    free(w);
    GdipDeleteBrush(brush);
    GdipDeleteStringFormat(format);
    GdipDeleteFont(font);
    GdipDeleteFontFamily(family);
    GdipDeleteGraphics(g);
}

void DrawButtonText(void *hwnd, void *hdc, RECT rc, const char *text, int disabled, int hover)
{
    (void)hwnd; (void)hover;
    draw_text(hdc, rc, text, 0, 12.0f, AlignCenter, disabled);
}

/* eTextPos: 0 centre, 1 left, 2 right (CmnClsCS.EnumTextPos). */
int DrawButtonBoldText(void *hdc, SIZE size, int cond, const char *text, int textPos, int dark,
                       int fontSize, int multiply)
{
    (void)cond; (void)multiply;
    RECT rc = { 0, 0, size.width, size.height };
    int align = textPos == 1 ? AlignNear : textPos == 2 ? AlignFar : AlignCenter;
    draw_text(hdc, rc, text, 1, (float)fontSize, align, dark);
    return 1;
}
