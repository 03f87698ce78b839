// Stand-in for the Fuse types that the app calls (the node tree, controls, navigation, triggers and the
// script host, whose JavaScript runs on Jint), written from this app's callers. It stands in for the
// renderer too: instead of drawing, Print gives the tree that would be drawn, one line a node.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jint;
using Jint.Native;
using Jint.Native.Function;
using Jint.Runtime.Interop;
using Uno;

namespace Fuse
{
    public class Node
    {
        // Work left for after the frame that is being drawn, such as the activation of a page.
        static readonly Queue<Action> deferred = new Queue<Action>();

        public string Name { get; set; }
        public Node Parent { get; internal set; }

        protected internal virtual void OnRooted() { }
        protected static void Defer(Action action) => deferred.Enqueue(action);
        protected static void RunDeferred() { while (deferred.Count > 0) deferred.Dequeue()(); }

        // One line for this node, with its type and each value set on it, then its children, indented by depth.
        public string Print(int depth = 0)
        {
            var values = GetType().GetProperties().Select(p => (p.Name, Value: p.GetValue(this)))
                .Where(v => v.Value is string || v.Value is Fuse.Drawing.Brush
                    || v.Value is ValueType && !v.Value.Equals(Activator.CreateInstance(v.Value.GetType())))
                .Select(v => " " + v.Name + "=" + Format(v.Name, v.Value));
            var text = new string(' ', 2 * depth) + GetType().Name + string.Concat(values) + "\n";
            if (this is Visual visual) foreach (var child in visual.Children) text += child.Print(depth + 1);
            return text;
        }

        static string Format(string name, object value) => value switch
        {
            string s => "\"" + s.Replace("\n", "\\n") + "\"",
            Fuse.Drawing.StaticSolidColor brush => Hex(brush.Color),
            Float4 color when name.EndsWith("Color") => Hex(color),
            _ => value.ToString(),
        };

        static string Hex(Float4 c) => "#" + string.Concat(new[] { c.X, c.Y, c.Z }.Select(x => ((int)Math.Round(x * 255)).ToString("X2")));
    }

    public class NodeList : Collection<Node>
    {
        readonly Node owner;
        public NodeList(Node owner) => this.owner = owner;
        protected override void InsertItem(int index, Node item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class Visual : Node
    {
        public Visual() => Children = new NodeList(this);
        public NodeList Children { get; }
        public Fuse.Layouts.Dock Dock { get; set; }
        public Float4 Margin { get; set; }
        public Fuse.Elements.Alignment Alignment { get; set; }
        protected internal override void OnRooted() { foreach (var child in Children) child.OnRooted(); }
    }

    public class App : Visual
    {
        // Starting roots the tree; each update does the work that the last frame left.
        public void Start() => OnRooted();
        public void Update() => RunDeferred();
    }
}

namespace Fuse.Layouts
{
    public enum Dock { Fill, Top }
}

namespace Fuse.Elements
{
    public enum Alignment { Default, Center }
}

namespace Fuse.Drawing
{
    public abstract class Brush { }

    public class StaticSolidColor : Brush
    {
        public StaticSolidColor(Float4 color) => Color = color;
        public Float4 Color { get; }
    }
}

namespace Fuse.iOS
{
    public class StatusBarConfig : Node
    {
        public bool IsVisible { get; set; }
        public Uno.Platform.iOS.StatusBarStyle Style { get; set; }
        public Uno.Platform.iOS.StatusBarAnimation Animation { get; set; }
    }
}

namespace Fuse.Controls
{
    public class Panel : Visual { public Fuse.Drawing.Brush Background { get; set; } }
    public class StackPanel : Panel { }
    public class Page : Panel { }
    public class StatusBarBackground : Visual { }

    public class DockPanel : Panel
    {
        public static void SetDock(Visual visual, Fuse.Layouts.Dock dock) => visual.Dock = dock;
    }

    public enum TextAlignment { Left, Center }

    public class Text : Visual
    {
        public string Value { get; set; }
        public float FontSize { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Float4 TextColor { get; set; }
        public Float4 Color { get; set; }
    }

    public class Navigator : Panel
    {
        public string DefaultPath { get; set; }
        public Page Active { get; private set; }
        protected internal override void OnRooted() { base.OnRooted(); Goto(DefaultPath); }

        // Shows the page of that name, if there is one; a page that becomes active performs its Activated
        // triggers once the frame is drawn.
        public bool Goto(string path)
        {
            var page = Children.OfType<Page>().FirstOrDefault(p => p.Name == path);
            if (page != null && page != Active)
            {
                Active = page;
                Defer(() => { foreach (var trigger in page.Children.OfType<Fuse.Navigation.Activated>()) trigger.Perform(); });
            }
            return page != null;
        }
    }
}

namespace Fuse.Navigation
{
    public class Router : Node
    {
        public List<string> History { get; } = new List<string>();
        Fuse.Controls.Navigator Navigator => ((Visual)Parent).Children.OfType<Fuse.Controls.Navigator>().First();

        // The history begins with the page that the navigator starts on.
        protected internal override void OnRooted() => History.Add(Navigator.DefaultPath);

        public void Push(string path)
        {
            if (!Navigator.Goto(path)) { Console.Error.WriteLine($"Router: no page is named '{path}'"); return; }
            History.Add(path);
            Console.WriteLine($"Router: push {path}, history {string.Join(" > ", History)}");
        }
    }

    public class Activated : Node
    {
        public Activated() => Bindings = new NodeList(this);
        public List<Fuse.Triggers.Actions.TriggerAction> Actions { get; } = new List<Fuse.Triggers.Actions.TriggerAction>();
        public NodeList Bindings { get; }
        public void Perform() { foreach (var action in Actions) action.Perform(this); }
    }
}

namespace Fuse.Triggers.Actions
{
    public abstract class TriggerAction
    {
        public abstract void Perform(Node target);
    }

    public class Callback : TriggerAction
    {
        public event EventHandler Handler;
        public override void Perform(Node target) => Handler?.Invoke(target, EventArgs.Empty);
    }
}

namespace Fuse.Reactive
{
    public class JavaScript : Node
    {
        readonly Uno.UX.NameTable names;
        public JavaScript(Uno.UX.NameTable names) => this.names = names;
        public string Code { get; set; }
        public int LineNumber { get; set; }
        public string FileName { get; set; }
        public JsValue Exports { get; private set; }

        // Runs the code when its page enters the started tree, with module.exports and each name of the
        // name table standing for the object at the same position; calls reach .NET members whatever their case.
        protected internal override void OnRooted()
        {
            var engine = new Engine(o => o.Interop.TypeResolver = new TypeResolver { MemberNameComparer = StringComparer.OrdinalIgnoreCase });
            for (var i = 0; i < names.Objects.Count; i++) engine.SetValue(names.Entries[i], names.Objects[i]);
            Exports = engine.Execute("var module = { exports: {} };").Execute(Code, FileName).Evaluate("module.exports");
        }
    }

    public class EventBinding : Node
    {
        public EventBinding(string key) => Key = key;
        public string Key { get; }

        // Calls the function that the nearest script above the binding exports under its key.
        public void OnEvent(object sender, EventArgs args)
        {
            for (var node = Parent; node != null; node = node.Parent)
                foreach (var script in (node as Visual)?.Children.OfType<JavaScript>() ?? Enumerable.Empty<JavaScript>())
                    if (script.Exports?.Get(Key) is Function function) { function.Call(); return; }
            Console.Error.WriteLine($"EventBinding: no script exports '{Key}'");
        }
    }
}
