// Stand-in of the Unity player: the program's start. Starts the game at Title01 (or --scene) and
// reads commands, one a line, from the terminal, a pipe, or a file (--commands FILE).
//   dotnet run --project stubs/Player -- [--save DIR] [--platform NAME] [--scene NAME] [--commands FILE]
// Commands: key NAME, click X Y, drag X1 Y1 X2 Y2, press N, type TEXT, wait N, screen, objects [PREFIX], quit.
using System;
using System.IO;

namespace Player {

static class Program {
	static int Main(string[] args) {
		string save = "save", platform = "WindowsPlayer", scene = "Title01", commands = null;
		for (int i = 0; i < args.Length; i++) {
			string value = i + 1 < args.Length ? args[i + 1] : null;
			switch (args[i]) {
				case "--save": save = value; break;
				case "--platform": platform = value; break;
				case "--scene": scene = value; break;
				case "--commands": commands = value; break;
				default:
					Console.Error.WriteLine("usage: Player [--save DIR] [--platform NAME] [--scene NAME] [--commands FILE]");
					return 2;
			}
			if (value == null) { Console.Error.WriteLine(args[i] + " needs a value"); return 2; }
			i++;
		}
		Session session = Session.Start(save, scene, platform);
		Console.Write(session.Flush());
		bool typed = commands == null && !Console.IsInputRedirected;
		using (TextReader input = commands != null ? File.OpenText(commands) : Console.In) {
			while (!session.Ended) {
				if (typed) Console.Write("> ");
				string line = input.ReadLine();
				if (line == null) line = "quit";
				else if (!typed) Console.WriteLine("> " + line);
				if (line.TrimStart().StartsWith("#")) continue;
				Console.Write(session.Do(line));
			}
		}
		return 0;
	}
}
}
