using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using InterfaceBuilder;
using Menu.Remix.MixedUI;
using UnityEngine;
using Xunit;

// One class: the stand-ins' state is static, so these tests must not run side by side.
public class PluginTests
{
    private SlowMoBackFlip.SlowMoBackFlip plugin;

    private List<UIelement> Load()
    {
        On.RainWorld.OnModsInit = null;
        On.Player.ctor = null;
        On.Player.MovementUpdate = null;
        plugin = new SlowMoBackFlip.SlowMoBackFlip();
        plugin.OnEnable();
        new RainWorld().OnModsInit();
        var page = MachineConnector.GetRegisteredOI("fmbf");
        page.Initialize();
        // Single fails the test unless the page builds exactly one tab.
        return page.Tabs.Single().items;
    }

    private Player Spawn(bool enabled, KeyCode key)
    {
        var items = Load();
        items.OfType<OpCheckBox>().Single().configurable.Value = enabled;
        items.OfType<OpKeyBinder>().Single().configurable.Value = key;
        return new Player(null, null);
    }

    private float Frame(Player player, bool flip, params KeyCode[] keys)
    {
        Input.keysDown.Clear();
        Input.keysDown.UnionWith(keys);
        player.animation = flip ? Player.AnimationIndex.Flip : Player.AnimationIndex.None;
        // Update is non-public, so reflection finds it; it runs before MovementUpdate, as in the
        // example program.
        plugin.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        player.MovementUpdate(true);
        return player.mushroomEffect;
    }

    [Fact]
    public void OptionsPageLaysOutItsSettings()
    {
        var items = Load();
        // Each control's own label sits to its right and 6 lower, for example checkbox at 544 and
        // label at 538.
        Assert.Equal(new[] { "OpLabel 20 560", "OpCheckBox 20 544", "OpLabel 52 538", "OpKeyBinder 20 504", "OpLabel 148 498" },
            items.Select(item => item.GetType().Name + " " + item.pos.x + " " + item.pos.y));
        Assert.Equal("Enabled", items[1].description);
        Assert.False(((OpCheckBox)items[1]).configurable.Value);
        Assert.Equal(KeyCode.S, ((OpKeyBinder)items[3]).configurable.Value);
    }

    [Fact]
    public void LayoutStartsAtTheTopOfTheNextTab()
    {
        var tab = new OpTab(null, "");
        var ui = new OptionsUIBuildHelper(new OpTab(null, ""));
        ui.AddLabel("first");
        ui.NextTab(tab);
        ui.AddLabel("second");
        // The first item of the new tab restarts at 560, the same y as the first label on a fresh
        // page.
        Assert.Equal(560f, tab.items[0].pos.y);
    }

    [Fact]
    public void BackFlipEasesSlowMotionIn()
    {
        var player = Spawn(true, KeyCode.S);
        // The asserted values move a quarter of the remaining way to 1 per flipped frame, 0.25 +
        // 0.75 × 0.25 = 0.4375, and drop by 0.025 on a frame without flip; five decimals absorb
        // float error.
        Assert.Equal(0.25f, Frame(player, true));
        Assert.Equal(0.4375f, Frame(player, true));
        Assert.Equal(0.4125f, Frame(player, false), 5);
        // A nonzero counter stops the easing, so the value stays at 0.4125.
        player.mushroomCounter = 1;
        Assert.Equal(0.4125f, Frame(player, true), 5);
        // With the setting off, even a flipped first frame leaves the value at 0.
        Assert.Equal(0f, Frame(Spawn(false, KeyCode.S), true));
    }

    [Fact]
    public void PageChangeAppliesFromTheNextSpawn()
    {
        var items = Load();
        var player = new Player(null, null);
        items.OfType<OpCheckBox>().Single().configurable.Value = true;
        Assert.Equal(0f, Frame(player, true));
        Assert.Equal(0.25f, Frame(new Player(null, null), true));
    }

    [Fact]
    public void HotkeySwitchesSlowMotion()
    {
        var player = Spawn(true, KeyCode.S);
        // Pressing the bound key turns slow motion off for that frame, and pressing it again turns
        // it back on.
        Assert.Equal(0f, Frame(player, true, KeyCode.S));
        Assert.Equal(0.25f, Frame(player, true, KeyCode.S));
        // A None binding never toggles, even with None in the pressed set.
        Assert.Equal(0.25f, Frame(Spawn(true, KeyCode.None), true, KeyCode.S, KeyCode.None));
    }
}
