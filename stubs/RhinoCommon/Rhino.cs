// Stand-in for RhinoCommon, the SDK of Rhino (the CAD program that loads the plug-in); not the
// real SDK. It holds only what the plug-in, its command and the host stand-in call. The one
// document lives in memory, and Views.Redraw prints it as the viewport.
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Rhino
{
    public enum UnitSystem
    {
        None = 0,
        Millimeters = 2,
        Centimeters = 3,
        Meters = 4,
        Inches = 8,
        Feet = 9
    }

    public static class RhinoMath
    {
        public static double MetersPerUnit(UnitSystem units)
        {
            switch (units)
            {
                case UnitSystem.Millimeters: return 0.001;
                case UnitSystem.Centimeters: return 0.01;
                case UnitSystem.Inches: return 0.0254;
                case UnitSystem.Feet: return 0.3048;
                default: return 1.0;
            }
        }
    }

    /// <summary>
    /// The command line is standard output.
    /// </summary>
    public static class RhinoApp
    {
        static readonly object uiThread = new object();

        public static void Write(string message) => Console.Write(message);

        public static void WriteLine(string message) => Console.WriteLine(message);

        /// <summary>
        /// There is no UI thread: the delegate runs at once, one call at a time.
        /// </summary>
        public static void InvokeOnUiThread(Delegate method, params object[] args)
        {
            lock (uiThread)
            {
                method.DynamicInvoke(args);
            }
        }
    }

    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; } = new RhinoDoc();

        RhinoDoc()
        {
            Views = new ViewTable(this);
        }

        public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Millimeters;
        public ObjectTable Objects { get; } = new ObjectTable();
        public GroupTable Groups { get; } = new GroupTable();
        public LayerTable Layers { get; } = new LayerTable();
        public ViewTable Views { get; }
    }

    public class ObjectTable : IEnumerable<RhinoObject>
    {
        readonly List<RhinoObject> objects = new List<RhinoObject>();

        public Guid AddSurface(Surface surface) => Add(surface);

        public Guid Add(GeometryBase geometry)
        {
            var rhinoObject = new RhinoObject(geometry);
            lock (objects)
            {
                objects.Add(rhinoObject);
            }
            return rhinoObject.Id;
        }

        public RhinoObject FindId(Guid id) => this.FirstOrDefault(o => o.Id == id);

        public IEnumerator<RhinoObject> GetEnumerator()
        {
            lock (objects)
            {
                return objects.ToList().GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GroupTable
    {
        internal readonly List<Guid[]> Members = new List<Guid[]>();

        /// <summary>
        /// Returns the new group's index.
        /// </summary>
        public int Add(IEnumerable<Guid> objectIds)
        {
            lock (Members)
            {
                Members.Add(objectIds.ToArray());
                return Members.Count - 1;
            }
        }
    }

    public class LayerTable
    {
        readonly List<Layer> layers = new List<Layer> { new Layer { Name = "Default" } };

        public Layer this[int index] => layers[index];

        public Layer FindName(string name) => layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Returns the new layer's index, or -1 when the name is not valid or already taken.
        /// </summary>
        public int Add(Layer layer)
        {
            if (!ModelComponent.IsValidComponentName(layer.Name) || FindName(layer.Name) != null)
            {
                return -1;
            }
            layer.Index = layers.Count;
            layers.Add(layer);
            return layer.Index;
        }
    }

    public class ViewTable
    {
        readonly RhinoDoc doc;

        internal ViewTable(RhinoDoc doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// The stand-in's viewport: prints every object with its numbers, then the groups.
        /// </summary>
        public void Redraw()
        {
            var objects = doc.Objects.ToList();
            Console.WriteLine($"Document ({doc.ModelUnitSystem}): {objects.Count} objects");
            foreach (var o in objects)
            {
                Console.WriteLine($"  {o.Geometry.GetType().Name} {o.Id} name \"{o.Name}\" layer \"{doc.Layers[o.Attributes.LayerIndex].Name}\"");
                foreach (var key in o.Geometry.UserStrings.Keys)
                {
                    Console.WriteLine($"    {key} = {o.Geometry.UserStrings[key]}");
                }
                foreach (var line in o.Geometry.Describe())
                {
                    Console.WriteLine("    " + line);
                }
            }
            lock (doc.Groups.Members)
            {
                for (var i = 0; i < doc.Groups.Members.Count; i++)
                {
                    Console.WriteLine($"  Group {i}: {string.Join(", ", doc.Groups.Members[i])}");
                }
            }
        }

        internal static string Format(params double[] values) => string.Join(", ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
    }
}
