// Stand-in for the Windows API as the VCL's Windows unit (Borland.Vcl.Windows) declares it; this
// host has no Windows libraries to load and no message boxes to show.
using System;

namespace Borland.Vcl.Windows
{
	public static class Unit
	{
		// Loads nothing: returns 0, the handle of a library that could not be loaded.
		public static int LoadLibrary(string LibFileName)
		{
			return 0;
		}

		public static IntPtr GetProcAddress(int Module, string ProcName)
		{
			return IntPtr.Zero;
		}

		public static bool FreeLibrary(int LibModule)
		{
			return false;
		}

		// Writes the caption and text to standard error and returns IDOK (1), as if OK were pressed.
		public static int MessageBox(uint Wnd, string Text, string Caption, uint Type)
		{
			Console.Error.WriteLine(Caption + ": " + Text);
			return 1;
		}
	}
}
