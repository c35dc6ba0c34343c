// Stand-in for Rhino, the host program; not Rhino. It does Rhino's part for one plug-in and no
// more: loads the assembly, creates its PlugIn and loads it, runs the commands typed on standard
// input by English name ("Redraw" prints the document), and at the end of input shuts the
// plug-in down.
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RhinoHost
{
    public class Host
    {
        readonly PlugIn plugIn;
        readonly Command[] commands;

        Host(PlugIn plugIn, Command[] commands)
        {
            this.plugIn = plugIn;
            this.commands = commands;
        }

        /// <summary>
        /// Returns null when the plug-in does not load.
        /// </summary>
        public static Host Load(string path)
        {
            var assembly = Assembly.LoadFrom(Path.GetFullPath(path));
            var types = assembly.GetTypes().Where(t => !t.IsAbstract).ToList();
            var plugIn = (PlugIn)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(PlugIn))));
            var errorMessage = string.Empty;
            if (plugIn.Load(ref errorMessage) != LoadReturnCode.Success)
            {
                Console.WriteLine("Plug-in did not load: " + errorMessage);
                return null;
            }
            var commands = types.Where(t => t.IsSubclassOf(typeof(Command))).Select(t => (Command)Activator.CreateInstance(t)).ToArray();
            return new Host(plugIn, commands);
        }

        public Result Run(string englishName)
        {
            var command = commands.FirstOrDefault(c => string.Equals(c.EnglishName, englishName, StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                Console.WriteLine("Unknown command: " + englishName);
                return Result.Nothing;
            }
            return command.Run(RhinoDoc.ActiveDoc);
        }

        public void Shutdown() => plugIn.Shutdown();

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: RhinoHost PLUGIN.dll, then one command a line on standard input");
                return 2;
            }
            var host = Load(args[0]);
            if (host == null)
            {
                return 1;
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Equals("Redraw", StringComparison.OrdinalIgnoreCase))
                {
                    RhinoDoc.ActiveDoc.Views.Redraw();
                }
                else if (line.Length > 0)
                {
                    Console.WriteLine($"{line}: {host.Run(line)}");
                }
            }
            host.Shutdown();
            return 0;
        }
    }
}
