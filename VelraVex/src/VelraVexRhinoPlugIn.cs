using Rhino;
using Rhino.PlugIns;
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace VelraVex
{
    ///<summary>
    /// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
    /// class. DO NOT create instances of this class yourself. It is the
    /// responsibility of Rhino to create an instance of this class.</para>
    ///</summary>
    public class VelraVexRhinoPlugIn : Rhino.PlugIns.PlugIn
    {
        protected override string LocalPlugInName => "Ixmevo3D Connection";

        public VelraVexRhinoPlugIn()
        {
            Instance = this;
        }

        ///<summary>Gets the only instance of the VelraVexRhinoPlugIn plug-in.</summary>
        public static VelraVexRhinoPlugIn Instance { get; private set; }

        /// <summary>
        /// Clears a stale toolbar file when the stored plug-in version differs from the loaded one.
        /// </summary>
        protected override LoadReturnCode OnLoad(ref string errorMessage)
        {
            ///////////////////////////////////////////////////////////////////
            // Handle conversion from previous version                       //
            // Force a rebuild of the toolbars if converting from rhp        //
            // to rhi plugin.                                                //
            string settingsVer = Settings.GetString("PlugInVersion", null);
            // With no stored version, nothing is deleted and no version is written, so the check
            // only runs once a version has been stored.
            if (!String.IsNullOrEmpty(settingsVer))
            {
                if (String.Compare(Version, settingsVer, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // Builds the per-user toolbar path under the roaming application data folder,
                    // e.g. ...\UI\Plug-ins\<assembly name>.rui.
                    var pathToDeprecatedToolbar = new StringBuilder();
                    // get the path to the roaming profile
                    pathToDeprecatedToolbar.Append(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                    // add the path to the folder where Rhino stores DLL toolbars by default
                    pathToDeprecatedToolbar.Append(@"\McNeel\Rhinoceros\7.0\UI\Plug-ins\");
                    // add the name of the DLL toolbar
                    pathToDeprecatedToolbar.AppendFormat("{0}.rui", Assembly.GetName().Name);
                    var file = pathToDeprecatedToolbar.ToString();
                    if (System.IO.File.Exists(file))
                    {
                        // Failure to delete is ignored so that loading is never blocked by a
                        // locked or read-only file.
                        try { System.IO.File.Delete(file); }
                        catch { }
                    }
                    Settings.SetString("PlugInVersion", Version);
                }
            }
            // Reports the file version attribute, which can differ from the plug-in Version used
            // above.
            var versionAttr = typeof(VelraVexRhinoPlugIn).Assembly.GetCustomAttributes()
                .OfType<AssemblyFileVersionAttribute>()
                .FirstOrDefault();
            if (versionAttr != null)
                RhinoApp.WriteLine("VelraVexRhinoPlugIn loading, version: " + versionAttr.Version);
            else
                RhinoApp.WriteLine("VelraVexRhinoPlugIn loading, version: can't find");
            ///////////////////////////////////////////////////////////////////

            return base.OnLoad(ref errorMessage);
        }
        protected override void OnShutdown()
        {
            // Tells the other side we are leaving and stops the local server before the host
            // exits.
            VelraVexManager.Instance.CloseBridge();
            base.OnShutdown();
        }

    }
}
