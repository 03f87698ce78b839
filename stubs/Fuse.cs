// Stand-in for the Fuse types that the app calls (the node tree, controls, navigation, triggers and the
// script host), written from this app's callers. It stands in for the renderer too: instead of drawing, Print gives the tree that would be drawn, one line a node.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Uno;

namespace Fuse
{
    public class Node
    {
        public string Name { get; set; }
        public Node Parent { get; internal set; }

        protected internal virtual void OnRooted() { }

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
        public void Start() => OnRooted();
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

        // Shows the page of that name.
        public void Goto(string path) => Active = Children.OfType<Page>().First(p => p.Name == path);
    }
}

namespace Fuse.Navigation
{
    public class Router : Node
    {
        public void Push(string path) { }
    }

    public class Activated : Node
    {
        public Activated() => Bindings = new NodeList(this);
        public List<Fuse.Triggers.Actions.TriggerAction> Actions { get; } = new List<Fuse.Triggers.Actions.TriggerAction>();
        public NodeList Bindings { get; }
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
    }

    public class EventBinding : Node
    {
        public EventBinding(string key) => Key = key;
        public string Key { get; }

        public void OnEvent(object sender, EventArgs args) { }
    }
}
