/* Stand-in for SelectObject of Windows' Gdi32.dll: nothing is selected into a device context
 * here, so the object selected before is none. */
void *SelectObject(void *hdc, void *obj)
{
    (void)hdc; (void)obj;
    return 0;
}
