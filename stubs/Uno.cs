// Stand-in for the Uno types that the app calls (Uno's core library, UX and compiler attributes, bundles and
// OpenGL shader programs): written from this app's callers; nothing here draws or reads a bundle file.
using System.Collections.Generic;

namespace Uno
{
    public struct Float4
    {
        public Float4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
        public float X { get; } public float Y { get; } public float Z { get; } public float W { get; }
        public override string ToString() => $"{X},{Y},{Z},{W}";
    }
}

namespace Uno.Compiler
{
    public class UxGeneratedAttribute : System.Attribute { }
}

namespace Uno.UX
{
    public class UXConstructorAttribute : System.Attribute { }

    /// <summary>
    /// This stub keeps none of the parent argument, so a table gives no way back to an outer table,
    /// unlike Uno's NameTable, which keeps it as ParentTable.
    /// </summary>
    public class NameTable
    {
        public NameTable(NameTable parent, string[] entries) => Entries = entries;
        public string[] Entries { get; }
        public object This { get; set; }
        public List<object> Objects { get; } = new List<object>();
    }
}

namespace Uno.IO
{
    public class Bundle
    {
        public string Name { get; init; }
        public static Bundle Get(string name) => new Bundle { Name = name };
        public BundleFile GetFile(string name) => new BundleFile { Bundle = Name, Name = name };
    }

    public class BundleFile
    {
        public string Bundle { get; init; }
        public string Name { get; init; }
    }
}

namespace Uno.Platform.iOS
{
    public enum StatusBarStyle { Dark, Light }
    public enum StatusBarAnimation { None, Slide }
}

namespace Uno.Runtime.Implementation.ShaderBackends.OpenGL
{
    public class GLProgram
    {
        public string VertexSource { get; init; }
        public string PixelSource { get; init; }
        public int ConstantCount { get; init; }
        public int AttributeCount { get; init; }
        public string[] Names { get; init; }

        public static GLProgram Create(string vertexSource, string pixelSource, int constantCount, int attributeCount, string[] names) =>
            new GLProgram { VertexSource = vertexSource, PixelSource = pixelSource, ConstantCount = constantCount, AttributeCount = attributeCount, Names = names };
    }
}
