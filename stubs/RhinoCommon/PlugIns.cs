// Stand-in for RhinoCommon's plug-in and command classes (see Rhino.cs); not the real SDK. The
// host stand-in calls what Rhino itself would: Load, Run and Shutdown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Rhino.PlugIns
{
    public enum LoadReturnCode
    {
        Success = 0,
        ErrorShowDialog = 1,
        ErrorNoDialog = 2
    }

    public abstract class PlugIn
    {
        PersistentSettings settings;

        protected virtual string LocalPlugInName => GetType().Name;

        public Assembly Assembly => GetType().Assembly;

        public string Version => Assembly.GetName().Version.ToString();

        /// <summary>
        /// Kept in a plain file per plug-in, so that values last from one run to the next.
        /// </summary>
        public PersistentSettings Settings => settings ?? (settings = new PersistentSettings(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RhinoStandIn", Assembly.GetName().Name + ".settings")));

        protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;

        protected virtual void OnShutdown()
        {
        }

        internal LoadReturnCode Load(ref string errorMessage) => OnLoad(ref errorMessage);

        internal void Shutdown() => OnShutdown();
    }

    /// <summary>
    /// One key=value line per setting.
    /// </summary>
    public class PersistentSettings
    {
        readonly string path;

        internal PersistentSettings(string path)
        {
            this.path = path;
        }

        public string GetString(string key, string defaultValue) => Read().TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>
        /// This stub writes the settings file on every call, whereas Rhino keeps the settings in
        /// memory and saves them when it closes.
        /// </summary>
        public void SetString(string key, string value)
        {
            var values = Read();
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
        }

        Dictionary<string, string> Read()
        {
            return File.Exists(path)
                ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).Where(kv => kv.Length == 2).ToDictionary(kv => kv[0], kv => kv[1])
                : new Dictionary<string, string>();
        }
    }
}

namespace Rhino.Commands
{
    public enum Result
    {
        Success = 0,
        Cancel = 1,
        Nothing = 2,
        Failure = 3
    }

    public enum RunMode
    {
        Interactive = 0,
        Scripted = 1
    }

    public abstract class Command
    {
        public abstract string EnglishName { get; }

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        /// <summary>
        /// This stub always passes RunMode.Interactive, whereas Rhino passes RunMode.Scripted when
        /// a command runs from a script or macro.
        /// </summary>
        internal Result Run(RhinoDoc doc) => RunCommand(doc, RunMode.Interactive);
    }
}
