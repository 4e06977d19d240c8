/*
 * Wraps the winmm PlaySound function: Play forwards a name and flags with a null module handle,
 * and memsound only stores a path.
 */
using System;
using System.Runtime.InteropServices;
namespace displayer
{
    public class sound
    {
        public string memsound;

        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

        public static void Play(string strFileName,PlaySoundFlags soundFlags) => PlaySound(strFileName,IntPtr.Zero,soundFlags);
    }

    [Flags]
    public enum PlaySoundFlags : int
    {
        SND_SYNC = 0,
        SND_ASYNC = 1,
        SND_NODEFAULT = 2,
        SND_LOOP = 8,
        SND_NOSTOP = 16,
        SND_NOWAIT = 8192,
        /// <summary>
        /// With this flag set, szSound is read as a file path.
        /// </summary>
        SND_FILENAME = 131072,
        SND_RESOURCE = 262148
    }
}
