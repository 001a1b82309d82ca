/*
 * Scene component that joins a GameEvent while enabled and relays each raised event to its
 * configured response.
 */
using UnityEngine;
using UnityEngine.Events;

namespace DorviZo.Model.Events
{
    public class GameEventListener : MonoBehaviour
    {
        [SerializeField] private GameEvent gameEvent;
        [SerializeField] private CustomGameEvent response;

        /// <summary>
        /// gameEvent must be assigned, or enabling throws a NullReferenceException.
        /// </summary>
        void OnEnable()
        {
            gameEvent.Subscribe(this);
        }

        void OnDisable()
        {
            gameEvent.Unsubscribe(this);
        }
        public void OnEventRaised(Component sender, object data)
        {
            response.Invoke(sender, data);
        }
    }
}
