// The start: plays the game's part for the plugin, from loading to a player's frames read from standard input.
using System;
using System.Linq;
using System.Reflection;
using Menu.Remix.MixedUI;
using UnityEngine;

internal static class Program
{
    private static void Main(string[] args)
    {
        // OnEnable has to run before OnModsInit, which invokes only the hooks already set; by then
        // the page must be registered under "fmbf", or the lookup below throws.
        var plugin = new SlowMoBackFlip.SlowMoBackFlip();
        plugin.OnEnable();
        new RainWorld().OnModsInit();

        var page = MachineConnector.GetRegisteredOI("fmbf");
        page.Initialize();
        var items = page.Tabs[0].items;
        foreach (var item in items)
        {
            // A non-label, or a label whose text is null, prints its description instead.
            Console.WriteLine("{0} at {1}, {2}: {3}", item.GetType().Name, item.pos.x, item.pos.y, (item as OpLabel)?.text ?? item.description);
        }
        if (args.Contains("on"))
        {
            items.OfType<OpCheckBox>().Single().configurable.Value = true;
        }
        KeyCode key;
        foreach (var arg in args)
        {
            // Names are case-sensitive and digits parse too, so "1" binds S and "s" binds nothing;
            // with several matches the last one wins.
            if (Enum.TryParse(arg, out key))
            {
                items.OfType<OpKeyBinder>().Single().configurable.Value = key;
            }
        }

        // Built after the settings change, because the tests show that a player keeps the settings
        // it spawned with.
        var player = new Player(new AbstractCreature(), new World());
        var update = plugin.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            // Each input line is one frame: the set is cleared so that a key counts as pressed
            // only on the lines that name it.
            Input.keysDown.Clear();
            foreach (var word in words)
            {
                if (Enum.TryParse(word, out key))
                {
                    Input.keysDown.Add(key);
                }
            }
            player.animation = words.Contains("flip") ? Player.AnimationIndex.Flip : Player.AnimationIndex.None;
            // Update runs before MovementUpdate, in the same order as the tests' Frame.
            update.Invoke(plugin, null);
            player.MovementUpdate(true);
            Console.WriteLine("{0}: mushroomEffect {1}", line, player.mushroomEffect);
        }
    }
}
