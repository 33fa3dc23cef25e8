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
        var plugin = new SlowMoBackFlip.SlowMoBackFlip();
        plugin.OnEnable();
        new RainWorld().OnModsInit();

        var page = MachineConnector.GetRegisteredOI("fmbf");
        page.Initialize();
        KeyCode key;
        foreach (var item in page.Tabs[0].items)
        {
            var label = item as OpLabel;
            Console.WriteLine("{0} at {1}, {2}: {3}", item.GetType().Name, item.pos.x, item.pos.y, label != null ? label.text : item.description);
            var checkBox = item as OpCheckBox;
            if (checkBox != null && args.Contains("on"))
            {
                checkBox.configurable.Value = true;
            }
            var keyBinder = item as OpKeyBinder;
            foreach (var arg in args)
            {
                if (keyBinder != null && Enum.TryParse(arg, out key))
                {
                    keyBinder.configurable.Value = key;
                }
            }
        }

        var player = new Player(new AbstractCreature(), new World());
        var update = plugin.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            Input.keysDown.Clear();
            foreach (var word in words)
            {
                if (Enum.TryParse(word, out key))
                {
                    Input.keysDown.Add(key);
                }
            }
            player.animation = words.Contains("flip") ? Player.AnimationIndex.Flip : Player.AnimationIndex.None;
            update.Invoke(plugin, null);
            player.MovementUpdate(true);
            Console.WriteLine("{0}: mushroomEffect {1}", line, player.mushroomEffect);
        }
    }
}
