// Stand-in for Rennevo5Setup.exe, the file-association tool that Bellato's Help > 拡張子の関連付け
// starts from beside Bellato.exe (Form1.ToolMenus.cs). The real tool registers image file types with
// Windows; there is nothing to register here, so this one only says what it stands for and exits.
using System;

namespace Rennevo5Setup
{
	static class Program
	{
		static int Main()
		{
			Console.WriteLine("Rennevo5Setup: stand-in for the file-association tool of Bellato; nothing is registered.");
			return 0;
		}
	}
}
