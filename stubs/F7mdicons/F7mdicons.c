/*
 * Stand-in for F7mdicons.dll, the cursor pack that Bellato.Telnetra.F7mdicons_GetHCursor calls
 * (TrackerPictureBox's draw modes, FormPaletteBox, FormDlg_Palette). The real pack is not in the
 * repository. This one has no cursors: every cursor number gives a null handle, so the window keeps
 * its default cursor (Mono's WinForms accepts new Cursor(IntPtr.Zero)).
 * Built by src/Bellato/Bellato.csproj as libF7mdicons.so; Bellato.exe.config maps F7mdicons.dll to it.
 */
void *F7mdicons_GetHCursor(int cur_no)
{
	(void)cur_no;
	return 0;
}
