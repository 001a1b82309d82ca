/*
 * Serializable UnityEvent taking a sender Component and an untyped data payload.
 */
using UnityEngine;
using UnityEngine.Events;

namespace DorviZo.Model.Events
{
    [System.Serializable]
    public class CustomGameEvent : UnityEvent<Component, object>
    {
    }
}
