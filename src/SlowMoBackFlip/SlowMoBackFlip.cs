/*
 * Hooks the game so a back flip slows time by raising the player's mushroomEffect. Options are
 * registered at mod init. Settings are copied into fields each time a Player is built, and Unity's
 * Update can flip the enabled flag with the hotkey. MovementUpdate then adjusts the effect before
 * the game's own movement runs.
 */
using System.Security.Permissions;
using BepInEx;
using UnityEngine;

#pragma warning disable CS0618

namespace SlowMoBackFlip
{
    [BepInPlugin("obvovo.fmbf", "Back flip slow motion", "1.0.3")]
    public class SlowMoBackFlip : BaseUnityPlugin
    {
        private bool isEnabled;
        private KeyCode switchEnableStateKey;

        public void OnEnable()
        {
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
            On.Player.ctor += Player_ctor;
            On.Player.MovementUpdate += Player_MovementUpdate;
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig(self);
            
            MachineConnector.SetRegisteredOI("fmbf", new Cfg());
        }

        private void Player_ctor(On.Player.orig_ctor orig, Player self, AbstractCreature abstractCreature,
            World world)
        {
            orig(self, abstractCreature, world);

            // This is a snapshot, so option changes and hotkey toggles are both replaced by the
            // saved value whenever a new Player is constructed.
            isEnabled = Cfg.IsEnable.Value;
            switchEnableStateKey = Cfg.SwitchEnableStateKey.Value;
        }

        private void Update()
        {
            // KeyCode.None turns the hotkey off.
            if (switchEnableStateKey != KeyCode.None && Input.GetKeyDown(switchEnableStateKey))
            {
                isEnabled = !isEnabled;
            }
        }

        private void Player_MovementUpdate(On.Player.orig_MovementUpdate orig, Player self, bool eu)
        {
            // Skipped while mushroomCounter is non-zero, so a real mushroom's effect is left
            // alone.
            if (isEnabled && self.mushroomCounter == 0)
            {
                if (self.animation == Player.AnimationIndex.Flip)
                {
                    // Each update closes a quarter of the gap to 1, so 0 goes to 0.25 and then
                    // 0.4375.
                    self.mushroomEffect += (1f - self.mushroomEffect) / 4f;
                }
                else if (self.mushroomEffect > 0f)
                {
                    // Falls back linearly, so an effect of 1 takes 40 updates to fade out.
                    self.mushroomEffect -= 0.025f;
                }
            }

            // The original runs after the change, so this tick's movement already uses the new
            // effect.
            orig(self, eu);
        }
    }
}
