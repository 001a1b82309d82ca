using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using DorviZo.Model.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Zenject;

namespace Example
{
    /// <summary>
    /// The engine's part of a play session: it lays out a scene as the editor holds it, loads it
    /// (injection, OnEnable, Start) and sends the physics and animation callbacks. No game logic lives here.
    /// </summary>
    public static class Engine
    {
        private static readonly UnitySynchronizationContext mainThread = new UnitySynchronizationContext();

        public static GameObject Root { get; private set; }

        /// <summary>Starts an empty scene whose objects stay inactive until it is loaded.</summary>
        public static void NewScene(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Root = new GameObject(sceneName);
            Root.SetActive(false);
        }

        public static GameObject Spawn(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
        {
            GameObject gameObject = new GameObject(name);
            gameObject.transform.parent = (parent ?? Root).transform;
            gameObject.transform.localPosition = new Vector3(x, y, 0);
            gameObject.SetActive(active);
            return gameObject;
        }

        /// <summary>Adds a component with its serialized fields, as the scene file holds them.</summary>
        public static T Add<T>(GameObject gameObject, params (string field, object value)[] serialized) where T : Component, new()
        {
            T component = gameObject.AddComponent<T>();
            foreach ((string field, object value) in serialized)
            {
                Serialize(component, field, value);
            }
            return component;
        }

        public static void Serialize(object target, string field, object value)
        {
            FieldInfo info = null;
            for (Type type = target.GetType(); info == null && type != null; type = type.BaseType)
            {
                info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            (info ?? throw new ArgumentException($"{target.GetType().Name} has no field {field}")).SetValue(target, value);
        }

        /// <summary>A GameEventListener whose response calls the given methods, as wired in the inspector.</summary>
        public static void Listen(GameObject gameObject, GameEvent gameEvent, params UnityAction<Component, object>[] responses)
        {
            CustomGameEvent response = new CustomGameEvent();
            foreach (UnityAction<Component, object> call in responses)
            {
                response.AddListener(call);
            }
            Add<GameEventListener>(gameObject, ("gameEvent", gameEvent), ("response", response));
        }

        public static GameEvent Event(string name) => new GameEvent { name = name };

        /// <summary>Loads the scene: runs the installer, injects every component, enables the objects and calls Start.</summary>
        public static DiContainer Load(MonoInstaller installer)
        {
            DiContainer container = new DiContainer();
            container.Inject(installer);
            installer.InstallBindings();
            foreach (UnityEngine.Object component in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour), true))
            {
                container.Inject(component);
            }
            Root.SetActive(true);
            foreach (GameObject gameObject in Objects().Where(gameObject => gameObject.activeInHierarchy))
            {
                Send(gameObject, "Start");
            }
            return container;
        }

        /// <summary>One frame: Update on every active object.</summary>
        public static void Frame()
        {
            foreach (GameObject gameObject in Objects().Where(gameObject => gameObject.activeInHierarchy))
            {
                Send(gameObject, "Update");
            }
        }

        /// <summary>Two bodies meet: each active one gets the trigger callback with the other's collider.</summary>
        public static void Trigger(string callback, GameObject body, GameObject other)
        {
            if (body.activeInHierarchy && other.activeInHierarchy)
            {
                Send(body, callback, other.GetComponent<Collider2D>());
                Send(other, callback, body.GetComponent<Collider2D>());
            }
        }

        /// <summary>Two bodies collide: each gets the collision callback with the other body.</summary>
        public static void Collide(string callback, GameObject body, GameObject other)
        {
            if (body.activeInHierarchy && other.activeInHierarchy)
            {
                Send(body, callback, new Collision2D(other));
                Send(other, callback, new Collision2D(body));
            }
        }

        /// <summary>Particles of the system enter a trigger.</summary>
        public static void ParticlesEnter(GameObject particleSystemObject, params Vector3[] positions)
        {
            List<ParticleSystem.Particle> particles = positions.Select(position => new ParticleSystem.Particle { position = position }).ToList();
            particleSystemObject.GetComponent<ParticleSystem>().SetTriggerParticles(ParticleSystemTriggerEventType.Enter, particles);
            Send(particleSystemObject, "OnParticleTrigger");
        }

        /// <summary>The animator's current state ends: its behaviours get OnStateExit.</summary>
        public static void EndState(Animator animator)
        {
            foreach (StateMachineBehaviour behaviour in animator.GetBehaviours<StateMachineBehaviour>())
            {
                Run(() => behaviour.OnStateExit(animator, new AnimatorStateInfo(), 0));
            }
        }

        // As the engine, a callback that throws is logged and play goes on.
        private static void Send(GameObject gameObject, string callback, object argument = null)
        {
            Run(() => gameObject.SendMessage(callback, argument));
        }

        private static void Run(Action callback)
        {
            try
            {
                callback();
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
            mainThread.ExecuteTasks();
        }

        private static IEnumerable<GameObject> Objects()
        {
            return UnityEngine.Object.FindObjectsOfType(typeof(Transform), true).Select(transform => ((Transform)transform).gameObject).ToList();
        }
    }
}
