using System;
using System.Collections.Generic;
using UnityEngine;

namespace input.ex
{
    /// <summary>
    /// Who gets the keys: the listeners pushed (open popups), the last pushed on top, and under
    /// them the default listener (the screen). A listener that comes to the top is told it has the
    /// focus, the one it covers that it lost it.
    /// </summary>
    public class InputListenerStack : Singleton<InputListenerStack>
    {
        private readonly List<InputListener> stack = new List<InputListener>();
        private InputListener defaultListener;

        public void SetDefaultListener(InputListener listener)
        {
            defaultListener = listener;
        }

        public int Count
        {
            get { return stack.Count; }
        }

        /// <summary>
        /// Puts the listener on top (moving it there if it is in the stack already).
        /// </summary>
        public void Push(InputListener listener)
        {
            InputListener before = GetStackTop();
            stack.Remove(listener);
            stack.Add(listener);
            if (before != null && before != listener)
            {
                before.OnFocus(false, listener);
            }
        }

        /// <summary>
        /// Takes the listener out; when it was on top, the one under it gets the focus back.
        /// </summary>
        public void Remove(InputListener listener)
        {
            bool wasTop = stack.Count > 0 && stack[stack.Count - 1] == listener;
            if (!stack.Remove(listener))
            {
                return;
            }
            InputListener top = GetStackTop();
            if (wasTop && top != null)
            {
                top.OnFocus(true, listener);
            }
        }

        /// <summary>
        /// The top listener, or the default listener when none is pushed.
        /// </summary>
        public InputListener GetStackTop()
        {
            return stack.Count > 0 ? stack[stack.Count - 1] : defaultListener;
        }

        /// <summary>
        /// The highest pushed listener that is a component on an active object, or null.
        /// </summary>
        public MonoBehaviour GetActiveTopmost()
        {
            for (int i = stack.Count - 1; i >= 0; i--)
            {
                MonoBehaviour m = stack[i] as MonoBehaviour;
                if (m != null && m.gameObject.activeInHierarchy)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the action on the pushed listeners from the top down, as long as it returns true.
        /// </summary>
        public void ForEach(Func<InputListener, bool> action)
        {
            InputListener[] all = stack.ToArray();
            for (int i = all.Length - 1; i >= 0; i--)
            {
                if (!action(all[i]))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Hands a key to the listener on top.
        /// </summary>
        public void OnButton(KeyCode button, ButtonState state)
        {
            InputListener top = GetStackTop();
            if (top != null)
            {
                top.OnButton(button, state);
            }
        }
    }
}
