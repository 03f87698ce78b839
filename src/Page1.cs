/*
 * Builds a Fuse page in code and loads shared bundle resources. Page1's InitializeUX creates the
 * whole element tree. It holds a JavaScript module that exports loadHandler, a DockPanel with a
 * coloured header and a body text, and an Activated trigger that calls loadHandler through an
 * event binding. The router passed to the constructor is registered in a name table, so the script
 * can reach it as `router`. The static bundle classes fetch bundled files and build OpenGL shader
 * programs once, in their static constructors, and keep them in readonly fields.
 */
using global::Fuse;
using global::Fuse.Controls;
using global::Fuse.Navigation;
using global::Fuse.Reactive;
using global::Uno;
using global::Uno.IO;
using global::Uno.UX;
using global::Uno.Runtime.Implementation.ShaderBackends.OpenGL;
using iOS = global::Fuse.iOS;

[global::Uno.Compiler.UxGenerated]
public class Page1: Fuse.Controls.Page
{
    /// <summary>
    /// Stored before InitializeUX runs, because InitializeUX adds this field to the name table's
    /// objects.
    /// </summary>
    readonly Router router;
    /// <summary>
    /// Kept as a field because it is both registered with the Activated trigger and used as the
    /// target of the Callback's Handler.
    /// </summary>
    internal global::Fuse.Reactive.EventBinding temp_eb0;
    Uno.UX.NameTable __g_nametable;
    /// <summary>
    /// Holds the single name "router", which lines up with the single object that InitializeUX adds
    /// to Objects.
    /// </summary>
    static string[] __g_static_nametable;
    [global::Uno.UX.UXConstructor]
    public Page1(Router router)
    {
        // Must come before InitializeUX; otherwise a null router would be put in the name table.
        this.router = router;
        InitializeUX();
    }
    private void InitializeUX()
    {
        // The name table has no parent, and the static constructor has already filled the static
        // names array by the time any instance exists.
        this.__g_nametable = new Uno.UX.NameTable(null, __g_static_nametable);
        // The script receives the name table, so a free `router` in its code resolves to the
        // router object.
        var temp = new global::Fuse.Reactive.JavaScript(
            __g_nametable);
        var temp1 = new global::Fuse.Controls.DockPanel();
        var temp2 = new global::Fuse.Controls.StackPanel();
        var temp3 = new global::Fuse.Controls.StatusBarBackground();
        var temp4 = new iOS.StatusBarConfig();
        var temp5 = new global::Fuse.Controls.Panel();
        var temp6 = new global::Fuse.Controls.Text();
        // Header background, with RGBA components in the 0 to 1 range.
        var temp7 = new global::Fuse.Drawing.StaticSolidColor(new Uno.Float4(1f, .4039216f, .2980392f, 1f));
        var temp8 = new global::Fuse.Controls.Panel();
        var temp9 = new global::Fuse.Controls.Text();
        var temp10 = new global::Fuse.Navigation.Activated();
        var temp11 = new global::Fuse.Triggers.Actions.Callback();
        // Binds by name, so "loadHandler" must match the key exported in module.exports below.
        this.temp_eb0 = new global::Fuse.Reactive.EventBinding("loadHandler");
        // When called, loadHandler pushes the route 'page1' on the router; LineNumber and FileName
        // record where the script sits in Page1.ux.
        temp.Code = "function loadHandler() {\n      router.push('page1');\n    }\n\n    module.exports = {\n      loadHandler: loadHandler\n    };";
        temp.LineNumber = 4;
        temp.FileName = "Page1.ux";
        temp1.Children.Add(temp2);
        temp1.Children.Add(temp8);
        // The stack is docked to the top, and the undocked panel temp8 takes the remaining space
        // below it.
        global::Fuse.Controls.DockPanel.SetDock(temp2, global::Fuse.Layouts.Dock.Top);
        temp2.Background = temp7;
        temp2.Children.Add(temp3);
        temp2.Children.Add(temp4);
        temp2.Children.Add(temp5);
        global::Fuse.Controls.DockPanel.SetDock(temp3, global::Fuse.Layouts.Dock.Top);
        temp4.IsVisible = true;
        temp4.Style = Uno.Platform.iOS.StatusBarStyle.Light;
        temp4.Animation = Uno.Platform.iOS.StatusBarAnimation.Slide;
        temp5.Children.Add(temp6);
        // Title text: white, centred, size 24, with margins given as left, top, right and bottom.
        temp6.Value = "Page 1";
        temp6.FontSize = 24;
        temp6.TextAlignment = global::Fuse.Controls.TextAlignment.Center;
        temp6.TextColor = new Uno.Float4(1f, 1f, 1f, 1f);
        temp6.Margin = new Uno.Float4(0f, 10f, 0f, 5f);
        temp8.Children.Add(temp9);
        // Each activation of the page fires the Callback action. Its Handler forwards to
        // temp_eb0.OnEvent, which invokes loadHandler.
        temp10.Actions.Add(temp11);
        temp10.Bindings.Add(this.temp_eb0);
        temp11.Handler += this.temp_eb0.OnEvent;
        temp9.Value = "Cool, huh?";
        temp9.FontSize = 10;
        temp9.Color = new Uno.Float4(0f, 0f, 0f, 1f);
        temp9.Alignment = global::Fuse.Elements.Alignment.Center;
        temp9.Margin = new Uno.Float4(5f, 5f, 5f, 5f);
        // The object list gets this page first, then the router at the position that matches
        // "router" in the static names.
        this.__g_nametable.This = this;
        this.__g_nametable.Objects.Add(router);
        // The script is added first, then the layout, then the trigger.
        this.Children.Add(temp);
        this.Children.Add(temp1);
        this.Children.Add(temp10);
    }
    /// <summary>
    /// Runs before the first Page1 is constructed, so the array is ready when InitializeUX reads
    /// it.
    /// </summary>
    static Page1()
    {
        __g_static_nametable = new string[]{"router"};
    }
}

public static class FuseControlsVideo_bundle
{
    /// <summary>
    /// Each field is assigned exactly once, when the static constructor first runs; files come from
    /// Bundle.Get(bundle).GetFile(name).
    /// </summary>
    public static readonly Uno.IO.BundleFile placeholder5a3f123c;
    public static readonly GLProgram Scale9Rectangleda875692;
    public static readonly GLProgram VideoDrawElement6ea65baa;
    static FuseControlsVideo_bundle()
    {
        placeholder5a3f123c = Uno.IO.Bundle.Get("Fuse.Controls.Video").GetFile("placeholder-6a2121f6.png");
        // The vertex shader forms a texture coordinate and a position, each as weighted sums of
        // the components of attributes a and b. The coordinate is divided by o. The fragment stage
        // samples q and forces alpha to 1.
        Scale9Rectangleda875692 = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform float c, d, e, f, g, h, k, l, m, n;\nuniform mat4 i, j;\nuniform vec2 o;\n\nattribute vec3 a, b;\n\nvarying vec2 p;\n\nvoid main()\n{\n    p = vec2(((a.x * c) + (a.y * k)) + (a.z * l), ((b.x * f) + (b.y * m)) + (b.z * n)) / o;\n    gl_Position = j * (i * vec4(vec2(((a.x * c) + (a.y * d)) + (a.z * e), ((b.x * f) + (b.y * g)) + (b.z * h)), float(0), float(1)));\n}\n", "uniform sampler2D q;\n\nvarying vec2 p;\n\nvoid main()\n{\n    gl_FragColor = vec4(texture2D(q, p).xyz, 1.0);\n}\n", 0, 2, new string[]{"a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "q"});
        // The texture coordinate is a*c + d; for example, a=(1,1), c=(0.5,0.5) and d=(0,0) give
        // (0.5,0.5). The sampled colour is output with alpha 1.
        VideoDrawElement6ea65baa = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 e, b;\nuniform vec2 c, d;\n\nattribute vec2 a;\n\nvarying vec2 f;\n\nvoid main()\n{\n    f = (a * c) + d;\n    gl_Position = b * (e * vec4(vec3(a, float(0)), 1.));\n}\n", "uniform sampler2D g;\n\nvarying vec2 f;\n\nvoid main()\n{\n    gl_FragColor = vec4(texture2D(g, vec2(f.x, f.y)).xyz, 1.0);\n}\n", 0, 1, new string[]{"a", "b", "c", "d", "e", "g"});
    }
}

public static class FuseCore_bundle
{
    public static readonly GLProgram DrawHelpers4c5c39ae;
    public static readonly Uno.IO.BundleFile RobotoRegular55211842;
    static FuseCore_bundle()
    {
        // Places the vertex at c + a*b and transforms it by d; every fragment gets the flat colour
        // e.
        DrawHelpers4c5c39ae = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform vec2 c, b;\nuniform mat4 d;\n\nattribute vec2 a;\n\nvoid main()\n{\n    gl_Position = d * vec4(c + (a * b), float(0), float(1));\n}\n", "uniform vec4 e;\n\nvoid main()\n{\n    gl_FragColor = e;\n}\n", 0, 1, new string[]{"a", "b", "c", "d", "e"});
        RobotoRegular55211842 = Uno.IO.Bundle.Get("FuseCore").GetFile("roboto-regular-de906226.ttf");
    }
}

public static class FuseReactive_bundle
{
    public static readonly Uno.IO.BundleFile es6promise76892c91;
    public static readonly Uno.IO.BundleFile Observableef71090d;
    static FuseReactive_bundle()
    {
        // Both script files come from the same Fuse.Reactive bundle.
        es6promise76892c91 = Uno.IO.Bundle.Get("Fuse.Reactive").GetFile("es6-promise-c078e7a5.js");
        Observableef71090d = Uno.IO.Bundle.Get("Fuse.Reactive").GetFile("observable-de799b21.js");
    }
}

public static class OutracksSimulatorClientUno_bundle
{
    public static readonly Uno.IO.BundleFile fight90e57290;
    static OutracksSimulatorClientUno_bundle()
    {
        fight90e57290 = Uno.IO.Bundle.Get("Outracks.Simulator.Client.Uno").GetFile("fight-1537455b.png");
    }
}

public static class UnoCore_bundle
{
    public static readonly GLProgram SdfFontShaderc4d110ba;
    public static readonly GLProgram SpriteFontShader901b6a86;
    static UnoCore_bundle()
    {
        // The fragment alpha is smoothstep(e, f) of the texture's red channel, and pixels under
        // 0.15 are discarded. With e=0.4, f=0.6 and a sample of 0.5, j is 0.5, so the pixel is
        // kept at half of h's alpha.
        SdfFontShaderc4d110ba = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 d;\n\nattribute vec2 a, b;\nattribute vec4 c;\n\nvarying vec2 g;\nvarying vec4 h;\n\nvoid main()\n{\n    g = b;\n    h = c;\n    gl_Position = d * vec4(a, float(0), float(1));\n}\n", "uniform float e, f;\n\nuniform sampler2D i;\n\nvarying vec2 g;\nvarying vec4 h;\n\nvoid main()\n{\n    float j = smoothstep(e, f, texture2D(i, g).x);\n    if (j < 0.15) discard;\n    gl_FragColor = h * vec4(float(1), float(1), float(1), j);\n}\n", 0, 3, new string[]{"a", "b", "c", "d", "e", "f", "i"});
        // Tints each glyph by the vertex colour f and uses the texture's red channel as alpha.
        SpriteFontShader901b6a86 = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 d;\n\nattribute vec2 a, c;\nattribute vec4 b;\n\nvarying vec2 e;\nvarying vec4 f;\n\nvoid main()\n{\n    e = c;\n    f = b;\n    gl_Position = d * vec4(a, float(0), float(1));\n}\n", "uniform sampler2D g;\n\nvarying vec2 e;\nvarying vec4 f;\n\nvoid main()\n{\n    gl_FragColor = f * vec4(float(1), float(1), float(1), texture2D(g, e).x);\n}\n", 0, 3, new string[]{"a", "b", "c", "d", "g"});
    }
}

public static class FuseControls_bundle
{
    public static readonly GLProgram SolidRectangle2f148815;
    public static readonly GLProgram SolidRectangle7463714b;
    public static readonly GLProgram SolidRectangled1bbfcb0;
    public static readonly GLProgram Viewportd3ce851b;
    static FuseControls_bundle()
    {
        // Since the condition is `false`, the coordinate is always ((d*a - e)/f)*g + h. The sample
        // times i has its RGB premultiplied by alpha, is scaled by j, then the whole vector by k.
        SolidRectangle2f148815 = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 l, c;\nuniform vec2 d, e, f, g, h;\n\nattribute vec2 a;\n\nvarying vec2 m;\n\nvoid main()\n{\n    m = ((((d * (false ? vec2(a.x, float(1) - a.y) : a)) - e) / f) * g) + h;\n    gl_Position = c * (l * vec4(vec3(a, float(0)), 1.));\n}\n", "uniform vec4 i;\nuniform float j, k;\n\nuniform sampler2D n;\n\nvarying vec2 m;\n\nvoid main()\n{\n    vec4 o = (b ? vec4(float(0)) : texture2D(n, m)) * i;\n    gl_FragColor = vec4((o.xyz * o.w) * j, o.w * j) * k;\n}\n", 1, 1, new string[]{"b", "a", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "n"});
        // k = (dot(a*c - d, i)/j - e.x)/e.y picks a point along a one-row texture sampled at (k,
        // 0.5). The result is premultiplied and scaled by f and g.
        SolidRectangle7463714b = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 h, b;\nuniform vec2 c, d, e, i;\nuniform float j;\n\nattribute vec2 a;\n\nvarying float k;\n\nfloat m(vec2 n, vec2 o, float p){\n    vec2 q = (n * c) - d;\n    float r = dot(q, o) / p;\n    return (r - e.x) / e.y;\n}\n\nvoid main()\n{\n    k = m(false ? vec2(a.x, float(1) - a.y) : a, i, j);\n    gl_Position = b * (h * vec4(vec3(a, float(0)), 1.));\n}\n", "uniform float f, g;\n\nuniform sampler2D l;\n\nvarying float k;\n\nvoid main()\n{\n    vec4 n = texture2D(l, vec2(k, 0.5));\n    gl_FragColor = vec4((n.xyz * n.w) * f, n.w * f) * g;\n}\n", 0, 1, new string[]{"a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "l"});
        // Transforms by d and then b, and fills with the single colour c.
        SolidRectangled1bbfcb0 = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 d, b;\n\nattribute vec2 a;\n\nvoid main()\n{\n    gl_Position = b * (d * vec4(vec3(a, float(0)), 1.));\n}\n", "uniform vec4 c;\n\nvoid main()\n{\n    gl_FragColor = c;\n}\n", 0, 1, new string[]{"a", "b", "c", "d"});
        // Since the condition is `true`, the vertical coordinate is always flipped: a=(0.25, 0)
        // samples at (0.25, 1).
        Viewportd3ce851b = global::Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram.Create("uniform mat4 c, b;\n\nattribute vec2 a;\n\nvarying vec2 d;\n\nvoid main()\n{\n    d = true ? vec2(a.x, float(1) - a.y) : a;\n    gl_Position = b * (c * vec4(vec3(a, float(0)), 1.));\n}\n", "uniform sampler2D e;\n\nvarying vec2 d;\n\nvoid main()\n{\n    gl_FragColor = texture2D(e, d);\n}\n", 0, 1, new string[]{"a", "b", "c", "e"});
    }
}
