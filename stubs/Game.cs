// Stand-in for the game's classes: the game's own bodies are empty; each runs the plugin's hooks.
using System.Collections.Generic;
using Menu.Remix.MixedUI;

public class RainWorld
{
    public void OnModsInit()
    {
        // Several hooks run in turn here with one empty orig; the game chains each orig into the
        // next hook.
        On.RainWorld.OnModsInit?.Invoke(self => { }, this);
    }
}

public class AbstractCreature
{
}

public class World
{
}

public class Player
{
    public enum AnimationIndex
    {
        None,
        Flip
    }

    public AnimationIndex animation;
    public int mushroomCounter;
    public float mushroomEffect;

    public Player(AbstractCreature abstractCreature, World world)
    {
        On.Player.ctor?.Invoke((self, creature, inWorld) => { }, this, abstractCreature, world);
    }

    public void MovementUpdate(bool eu)
    {
        On.Player.MovementUpdate?.Invoke((self, inEu) => { }, this, eu);
    }
}

public enum FLabelAlignment
{
    Left
}

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registeredOIs = new Dictionary<string, OptionInterface>();

    public static void SetRegisteredOI(string modID, OptionInterface oi)
    {
        registeredOIs[modID] = oi;
    }

    public static OptionInterface GetRegisteredOI(string modID)
    {
        return registeredOIs[modID];
    }
}
