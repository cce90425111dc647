/*
 * Stand-in for the three gdi32.dll routines that Bellato's TrackerPictureBox uses for its XOR rubber
 * bands (TrackerPictureBox.cs: SetROP2, MoveToEx, LineTo). Mono maps gdi32 to libgdiplus, which has
 * none of them. These draw nothing, so no rubber band shows while dragging; the drag itself works.
 * Built by src/Bellato/Bellato.csproj as libgdi32rop.so; Bellato.exe.config maps gdi32.dll to it for
 * Bellato's own P/Invokes only.
 */
#include <stddef.h>

int SetROP2(void *hdc, int fnDrawMode)
{
	(void)hdc;
	(void)fnDrawMode;
	return 13; /* R2_COPYPEN, the previous mode of a fresh device context */
}

int MoveToEx(void *hdc, int x, int y, void *lppt)
{
	(void)hdc;
	(void)x;
	(void)y;
	(void)lppt;
	return 1;
}

int LineTo(void *hdc, int nXEnd, int nYEnd)
{
	(void)hdc;
	(void)nXEnd;
	(void)nYEnd;
	return 1;
}
