// Stand-in for the Unity engine's Input, and for Standard Assets' CrossPlatformInput (the touch
// controls), written for the scripts in src/. The host sets axes and presses keys and buttons; a
// press counts as "down" only in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Return, UpArrow, DownArrow, I, J, M, N, X, Mouse0,
        Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button7, Joystick1Button8, Joystick1Button10
    }

    // The axes and held or just pressed buttons of one input source.
    internal class InputState<T>
    {
        Dictionary<string, float> axes = new Dictionary<string, float>();
        internal HashSet<T> held = new HashSet<T>();
        internal HashSet<T> down = new HashSet<T>();

        internal float Axis(string name)
        {
            return axes.TryGetValue(name, out float value) ? value : 0;
        }

        internal void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        internal void Press(T button)
        {
            held.Add(button);
            down.Add(button);
        }

        internal void Reset()
        {
            axes.Clear();
            held.Clear();
            down.Clear();
        }
    }

    public static class Input
    {
        internal static InputState<KeyCode> state = new InputState<KeyCode>();

        // Host may set it.
        public static Vector3 mousePosition;

        public static float GetAxisRaw(string axisName)
        {
            return state.Axis(axisName);
        }

        public static float GetAxis(string axisName)
        {
            // Unlike Unity, which smooths keyboard and joystick axes and throws for an axis not
            // set up in the Input Manager, this stub returns the raw value last set, or 0 for an
            // unset name.
            return state.Axis(axisName);
        }

        public static bool GetKey(KeyCode key)
        {
            return state.held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return state.down.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            // Only the left button (0) can be held here. Buttons 1 and 2 always give false, unlike
            // Unity.
            return button == 0 && state.held.Contains(KeyCode.Mouse0);
        }

        // Host.
        public static void SetAxis(string axisName, float value)
        {
            state.SetAxis(axisName, value);
        }

        // Host.
        public static void Press(KeyCode key)
        {
            state.Press(key);
        }

        // Host.
        public static void Release(KeyCode key)
        {
            state.held.Remove(key);
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static UnityEngine.InputState<string> state = new UnityEngine.InputState<string>();

        public static float GetAxis(string name)
        {
            return state.Axis(name);
        }

        public static bool GetButton(string name)
        {
            return state.held.Contains(name);
        }

        public static bool GetButtonDown(string name)
        {
            return state.down.Contains(name);
        }

        public static void SetAxis(string name, float value)
        {
            state.SetAxis(name, value);
        }

        public static void SetButtonDown(string name)
        {
            state.Press(name);
        }

        public static void SetButtonUp(string name)
        {
            state.held.Remove(name);
        }
    }
}
