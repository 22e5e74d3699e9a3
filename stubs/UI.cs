// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events): the
// widgets that the game's scripts read and set, and that the example clicks and types into.
// Not Unity's code, see README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (Action call in listeners.ToList())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : UIBehaviour
    {
        public string text { get; set; } = string.Empty;
    }

    // Typed into only while enabled.
    public class InputField : UIBehaviour
    {
        public string text { get; set; } = string.Empty;
    }

    public class Button : UIBehaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : UIBehaviour
    {
        private bool on;

        public ToggleGroup group { get; set; }

        // Turned on, it turns the other toggles of its group off.
        public bool isOn
        {
            get => on;
            set
            {
                // Turning a toggle off always works here; Unity keeps the last toggle of a group
                // on unless the group allows switching off.
                on = value;
                if (value && group != null)
                {
                    foreach (Toggle other in group.Toggles().Where(t => t != this))
                    {
                        other.on = false;
                    }
                }
            }
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public IEnumerable<Toggle> ActiveToggles()
        {
            return Toggles().Where(t => t.isOn).ToList();
        }

        internal IEnumerable<Toggle> Toggles()
        {
            return Engine.objects.SelectMany(o => o.components.OfType<Toggle>()).Where(t => t.group == this);
        }
    }
}
