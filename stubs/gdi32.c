/* Stand-in for SelectObject and DeleteObject of Windows' Gdi32.dll: nothing is selected into a
 * device context here, so the object selected before is none. Mono's Font.ToHfont hands out the
 * Font's own handle, which the Font frees itself, and the two kinds of handle cannot be told
 * apart here, so DeleteObject frees nothing (a Bitmap.GetHbitmap copy stays allocated). */
void *SelectObject(void *hdc, void *obj)
{
    (void)hdc; (void)obj;
    return 0;
}

int DeleteObject(void *obj)
{
    (void)obj;
    return 1;
}
