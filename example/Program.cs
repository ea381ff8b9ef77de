/*
 * Builds an Autofac container from the attributed types in the player's assembly, resolves the
 * player and gives it a console-logging manager. For each command-line path it enters and then
 * exits a copy map, printing the FairyGUI search paths after each step so the change shows.
 */
#:project ../src/SRCopyMapPlayer.csproj
using Autofac;
using SRCopyMapPlayer;

var builder = new ContainerBuilder();
RegisterAttribute.RegisterTypes(builder, typeof(CSRPlayer).Assembly);
var player = builder.Build().Resolve<ISRCopyMapPlayer>();
// This manager always reports success and runs the load callback at once.
player.CopyMapManager = new Manager();
player.SetOnExitCallBack(() => Console.WriteLine("Exited the copy map"));
foreach (var path in args)
{
    Console.WriteLine(player.EnterCopyMap(path, () => Console.WriteLine("Loaded " + path)));
    Console.WriteLine(string.Join("\n", NdGuiPath.FairyGUISearchPaths));
    player.ExitCopyMap();
    Console.WriteLine(string.Join("\n", NdGuiPath.FairyGUISearchPaths));
}

class Manager : ICopyMapManager
{
    public bool EnterCopyMap(string path, Action? OnLoadFinish = null)
    {
        Console.WriteLine("Entering " + path);
        OnLoadFinish?.Invoke();
        return true;
    }

    public void ExitCopyMap()
    {
        Console.WriteLine("Exiting");
    }
}
