/*
 * Binds two saved settings and builds a one-tab options screen for them. The constructor must run
 * before Initialize, because the widgets read the static Configurables it fills in.
 */
using System.Security.Permissions;
using BepInEx;

using InterfaceBuilder;
using Menu.Remix.MixedUI;
using UnityEngine;

#pragma warning disable CS0618

namespace SlowMoBackFlip
{
    internal sealed class Cfg : OptionInterface
    {
        public static Configurable<bool> IsEnable;
        public static Configurable<KeyCode> SwitchEnableStateKey;

        public Cfg()
        {
            // These fields are static so the plugin class can read the values through Cfg without
            // holding this instance.
            IsEnable = config.Bind("isEnable", false);
            SwitchEnableStateKey = config.Bind("isEnableSwitchKey", KeyCode.S);
        }

        public override void Initialize()
        {
            base.Initialize();

            // There is a single tab with an empty name, and all rows go on it.
            Tabs = new[] { new OpTab(this, "") };
            
            var ui = new OptionsUIBuildHelper(Tabs[0]);
            
            ui.AddLabel("Slow motion on back flip");
            
            ui.AddCheckBox(IsEnable, "Enabled");
            ui.AddKeyBinder(SwitchEnableStateKey, "Switch 'Enabled' status hotkey");
        }
    }
}
