// Stand-in for the game's options menu: a page keeps its settings and the elements laid out on it.
using System.Collections.Generic;
using UnityEngine;

namespace Menu.Remix.MixedUI
{
    public class Configurable<T>
    {
        public T Value;
    }

    public class ConfigHolder
    {
        /// <summary>
        /// The key is ignored here, unlike the game's holder, which stores each setting under it;
        /// every call gives a new setting set to the default.
        /// </summary>
        public Configurable<T> Bind<T>(string key, T defaultValue)
        {
            return new Configurable<T> { Value = defaultValue };
        }
    }

    public class OptionInterface
    {
        public readonly ConfigHolder config = new ConfigHolder();
        public OpTab[] Tabs;

        public virtual void Initialize()
        {
        }
    }

    public class OpTab
    {
        public readonly List<UIelement> items = new List<UIelement>();

        public OpTab(OptionInterface owner, string name)
        {
        }

        public void _AddItem(UIelement item)
        {
            items.Add(item);
        }
    }

    public class UIelement
    {
        public Vector2 pos;
        public string description;
    }

    public class OpLabel : UIelement
    {
        public string text;

        public OpLabel(Vector2 pos, Vector2 size, string text, FLabelAlignment alignment)
        {
            this.pos = pos;
            this.text = text;
        }
    }

    public class OpCheckBox : UIelement
    {
        public Configurable<bool> configurable;

        public OpCheckBox(Configurable<bool> config, Vector2 pos)
        {
            this.pos = pos;
            configurable = config;
        }
    }

    public class OpKeyBinder : UIelement
    {
        public Configurable<KeyCode> configurable;

        public OpKeyBinder(Configurable<KeyCode> config, Vector2 pos, Vector2 size, bool collisionCheck)
        {
            this.pos = pos;
            configurable = config;
        }
    }
}
