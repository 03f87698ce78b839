// The host's part: stands in for Uno's app loader, which creates the app, starts it and draws its frames.
public static class Program
{
    public static void Main()
    {
        var app = new MainView();
        app.Start();
        global::System.Console.Write(app.Print());
        app.Update();
    }
}
