/*
 * Tests the player resolved from the container, with the test class itself acting as the copy-map
 * manager. As manager it records the path and callback it is handed, and it logs the search-path
 * state when exit reaches it. The search-path list is static and shared by every test, so the
 * assertions check for single paths rather than the whole list.
 */
using Autofac;
using System;
using System.Collections.Generic;
using Xunit;

namespace SRCopyMapPlayer.Tests;

// Each test is also the manager it hands the player.
public class CSRPlayerTests : ICopyMapManager
{
    static readonly List<string> Paths = NdGuiPath.FairyGUISearchPaths;
    static readonly string DefaultUI = "file://" + UnityEngine.Application.streamingAssetsPath + "/FairyGuiUIRes/";
    string _entered;
    Action _loadFinish;
    readonly List<string> _log = new List<string>();

    public bool EnterCopyMap(string path, Action OnLoadFinish = null)
    {
        _entered = path;
        _loadFinish = OnLoadFinish;
        return true;
    }

    public void ExitCopyMap()
    {
        // Records whether the map's UI path is still listed when exit reaches the manager; the
        // exit test expects True, so removal happens afterwards.
        _log.Add("manager " + Paths.Contains("file://maps/exit/ui"));
    }

    static IContainer Container()
    {
        var builder = new ContainerBuilder();
        RegisterAttribute.RegisterTypes(builder, typeof(CSRPlayer).Assembly);
        return builder.Build();
    }

    static ISRCopyMapPlayer Player()
    {
        return Container().Resolve<ISRCopyMapPlayer>();
    }

    [Fact]
    public void ContainerGivesOneCSRPlayer()
    {
        var container = Container();
        var player = container.Resolve<ISRCopyMapPlayer>();
        Assert.IsType<CSRPlayer>(player);
        // Both resolves must return the same object, as Singleton registration requires.
        Assert.Same(player, container.Resolve<ISRCopyMapPlayer>());
    }

    [Fact]
    public void SetUIPathWinsOverDefault()
    {
        // Removes the default first, since an earlier test may already have added it to the shared
        // list.
        NdGuiPath.RemoveFairyGUISearchPath(DefaultUI);
        var player = Player();
        player.SetEnvironmentPath("/set/ui");
        Assert.Contains("file:///set/ui", Paths);
        player.EnterCopyMap("maps/set");
        Assert.DoesNotContain(DefaultUI, Paths);
    }

    [Fact]
    public void EnterAddsUIPathsAndHandsOn()
    {
        var player = Player();
        player.CopyMapManager = this;
        Action loaded = () => { };
        Assert.True(player.EnterCopyMap("maps/enter", loaded));
        Assert.Equal("maps/enter", _entered);
        Assert.Same(loaded, _loadFinish);
        Assert.Contains(DefaultUI, Paths);
        Assert.Contains("file://maps/enter/ui", Paths);
    }

    [Fact]
    public void EnterWithoutManagerKeepsUIPath()
    {
        // Without a manager, entering returns false, yet the map's UI path is still added.
        Assert.False(Player().EnterCopyMap("maps/none"));
        Assert.Contains("file://maps/none/ui", Paths);
    }

    [Fact]
    public void ExitThenRemovesUIPathThenCallsBack()
    {
        var player = Player();
        player.CopyMapManager = this;
        player.SetOnExitCallBack(() => _log.Add("callback " + Paths.Contains("file://maps/exit/ui")));
        player.EnterCopyMap("maps/exit");
        player.EnterCopyMap("maps/exit"); // the path is added once
        player.ExitCopyMap();
        Assert.Equal(new[] { "manager True", "callback False" }, _log);
        // A fresh player with no manager throws on exit.
        Assert.Throws<NullReferenceException>(() => Player().ExitCopyMap());
    }
}
