// Stand-in for the game's generated hook events: the game's stand-in members invoke these fields.
namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);

        /// <summary>
        /// A plain field, unlike the game's hook event, so it can be set to null.
        /// </summary>
        public static hook_OnModsInit OnModsInit;
    }

    public static class Player
    {
        public delegate void orig_ctor(global::Player self, AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::Player self, AbstractCreature abstractCreature, World world);
        public delegate void orig_MovementUpdate(global::Player self, bool eu);
        public delegate void hook_MovementUpdate(orig_MovementUpdate orig, global::Player self, bool eu);

        public static hook_ctor ctor;
        public static hook_MovementUpdate MovementUpdate;
    }
}
