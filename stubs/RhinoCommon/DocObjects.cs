// Stand-in for RhinoCommon's document objects (see Rhino.cs); not the real SDK.
using Rhino.Geometry;
using System;
using System.Drawing;
using System.Linq;

namespace Rhino.DocObjects
{
    public abstract class ModelComponent
    {
        /// <summary>
        /// A name is valid when it is not empty, does not start or end with white space and holds
        /// no control characters.
        /// </summary>
        public static bool IsValidComponentName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && !char.IsWhiteSpace(name[0])
                && !char.IsWhiteSpace(name[name.Length - 1])
                && !name.Any(char.IsControl);
        }
    }

    public class Layer : ModelComponent
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public int Index { get; internal set; }
    }

    /// <summary>
    /// Attribute changes take effect at once; CommitChanges has nothing left to do.
    /// </summary>
    public class RhinoObject
    {
        internal RhinoObject(GeometryBase geometry)
        {
            Geometry = geometry;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public GeometryBase Geometry { get; }
        public ObjectAttributes Attributes { get; } = new ObjectAttributes();
        public string Name { get; set; }

        public bool CommitChanges() => true;
    }

    public class ObjectAttributes
    {
        public int LayerIndex { get; set; }
    }
}
