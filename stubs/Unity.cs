// Stand-in for the Unity engine: only the members that the plugin, the start and the tests call.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public enum KeyCode
    {
        None,
        S
    }

    public class MonoBehaviour
    {
    }

    public static class Input
    {
        // The keyboard: the game's loop puts here the keys pressed in the current frame.
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }
}
