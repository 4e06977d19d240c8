/*
 * Stand-in for winmm.dll's PlaySound, a Windows sound device API that is not rebuilt here.
 * Built as libwinmm.so beside 9CalFree.exe, where Mono finds it for "winmm.dll".
 * It plays nothing, as there is no sound device: it answers true when the named file can be
 * read, and false otherwise, as PlaySound does for a missing file with SND_NODEFAULT.
 */
#include <stdio.h>

int PlaySound(const char *sound, void *module, int flags)
{
	FILE *file = sound == NULL ? NULL : fopen(sound, "rb");

	if (file == NULL)
		return 0;
	fclose(file);
	return 1;
}
