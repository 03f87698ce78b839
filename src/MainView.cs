/// <summary>
/// The app: a router, and a navigator that shows Page1 when the app starts. The router is handed to
/// Page1's constructor.
/// </summary>
[global::Uno.Compiler.UxGenerated]
public class MainView: Fuse.App
{
    internal global::Fuse.Navigation.Router router;
    internal Page1 page1;
    public MainView()
    {
        InitializeUX();
    }
    private void InitializeUX()
    {
        this.router = new global::Fuse.Navigation.Router();
        var temp = new global::Fuse.Controls.Navigator();
        this.page1 = new Page1(router);
        this.router.Name = "router";
        temp.DefaultPath = "page1";
        temp.Children.Add(this.page1);
        this.page1.Name = "page1";
        this.Children.Add(this.router);
        this.Children.Add(temp);
    }
}
