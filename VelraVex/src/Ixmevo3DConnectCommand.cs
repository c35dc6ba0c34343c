using Rhino;
using Rhino.Commands;

namespace VelraVex
{
    /// <summary>
    /// Starts the link with Ixmevo3D: the local server, then the Connect call.
    /// </summary>
    public class Ixmevo3DConnectCommand : Command
    {
        public override string EnglishName => "Ixmevo3DConnect";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            return VelraVexManager.Instance.StartBridge() ? Result.Success : Result.Failure;
        }
    }
}
