/*
 * ScriptableObject event channel: each listener subscribes once, and Raise forwards a sender and
 * payload to all current listeners.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DorviZo.Model.Events
{
    [CreateAssetMenu(menuName = "Game Event")]
    public class GameEvent : ScriptableObject
    {
        [SerializeField] private List<GameEventListener> listeners = new List<GameEventListener>();

        public void Raise(Component sender, object data)
        {
            // Iterating a snapshot lets a listener unsubscribe during its callback without the
            // List enumeration throwing.
            foreach (var listener in listeners.ToArray())
                listener.OnEventRaised(sender, data);
        }

        public void Subscribe(GameEventListener listener)
        {
            // Duplicate subscriptions are ignored.
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        public void Unsubscribe(GameEventListener listener)
        {
            if (listeners.Contains(listener))
                listeners.Remove(listener);
        }
    }
}
