/*
 * Each test builds and starts the app the way the host does, then checks the result through public
 * fields and the printed tree: the navigator's active page, the header and caption, the generated
 * bundle tables, the router history and how an unknown path or handler is reported. No test shares
 * state with another, since each makes its own MainView.
 */
using System;
using System.IO;
using System.Linq;
using Fuse.Controls;
using Xunit;

public class AppTests
{
    static MainView Started()
    {
        var app = new MainView();
        app.Start();
        // Navigator.Goto only queues a page's Activated triggers, so without this Update they
        // would never run and the router would hold just its starting entry.
        app.Update();
        return app;
    }

    [Fact]
    public void StartShowsPage1AsTheNavigatorsPage()
    {
        var app = Started();
        Assert.Same(app.page1, app.Children.OfType<Navigator>().Single().Active);
    }

    [Fact]
    public void Page1HasItsHeaderAndCaption()
    {
        // Print indents two spaces a depth, so DockPanel at six spaces is depth 3, under MainView,
        // Navigator and page1. Unset enum values such as Dock=Fill are left out, and each colour
        // channel is scaled by 255, so 1 prints as FF. Color=#000000 still appears because a
        // Float4 counts as set once its W is not zero.
        Assert.Contains(string.Join("\n",
            "      DockPanel",
            "        StackPanel Background=#FF674C Dock=Top",
            "          StatusBarBackground Dock=Top",
            "          StatusBarConfig IsVisible=True Style=Light Animation=Slide",
            "          Panel",
            "            Text Value=\"Page 1\" FontSize=24 TextAlignment=Center TextColor=#FFFFFF Margin=0,10,0,5",
            "        Panel",
            "          Text Value=\"Cool, huh?\" FontSize=10 Color=#000000 Margin=5,5,5,5 Alignment=Center\n"), Started().Print());
    }

    [Fact]
    public void BundleTablesLoadTheirFilesAndPrograms()
    {
        var tables = typeof(Page1).Assembly.GetTypes().Where(t => t.Name.EndsWith("_bundle")).ToList();
        Assert.Equal(6, tables.Count);
        // GetFields finds only the public fields of each table, and every one of them must already
        // hold a value.
        Assert.All(tables.SelectMany(t => t.GetFields()), field => Assert.NotNull(field.GetValue(null)));
        var file = FuseCore_bundle.RobotoRegular55211842;
        Assert.Equal(("FuseCore", "roboto-regular-de906226.ttf"), (file.Bundle, file.Name));
        var program = FuseControls_bundle.SolidRectangle2f148815;
        Assert.Equal((1, 1, "b"), (program.ConstantCount, program.AttributeCount, program.Names[0]));
    }

    [Fact]
    public void ActivationPushesPage1OnTheRouter()
    {
        var app = Started();
        // The first entry is the navigator's DefaultPath, added by the router when the app starts.
        // The second comes from the page's deferred activation: Goto("page1") finds the page
        // already active, so it queues nothing more but still returns true.
        Assert.Equal(new[] { "page1", "page1" }, app.router.History);
        Assert.Same(app.page1, app.Children.OfType<Navigator>().Single().Active);
    }

    [Fact]
    public void AnUnknownPathOrHandlerIsReportedAndChangesNothing()
    {
        var app = Started();
        var error = new StringWriter();
        // Console.Error is redirected so the two reports can be compared as text; the writer
        // gathers both in the order they were written.
        Console.SetError(error);
        // Goto finds no page of that name, so Push writes its report and returns before
        // History.Add.
        app.router.Push("page2");
        var binding = new Fuse.Reactive.EventBinding("missingHandler");
        app.page1.Children.Add(binding);
        binding.OnEvent(app, EventArgs.Empty);
        Assert.Equal("Router: no page is named 'page2'\nEventBinding: no script exports 'missingHandler'\n", error.ToString());
        Assert.Equal(new[] { "page1", "page1" }, app.router.History);
        Assert.Same(app.page1, app.Children.OfType<Navigator>().Single().Active);
    }
}
