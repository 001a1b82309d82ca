// Stand-in for the Unity engine (not rebuilt): logging, random numbers, time, paths, attributes and the main-thread context.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);

        /// <summary>
        /// Writes only "Type: Message" to standard output, unlike Unity, which logs the exception
        /// as an error with its stack trace.
        /// </summary>
        public static void LogException(Exception exception) => Console.WriteLine($"{exception.GetType().Name}: {exception.Message}");
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        // Minimum inclusive, maximum exclusive, as the engine's int overload.
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed, settable 0.02 in this stub; in Unity deltaTime is read-only and measured each
        /// frame.
        /// </summary>
        public static float deltaTime { get; set; } = 0.02f;
    }

    public static class Application
    {
        private static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "DorviZoTelneRel");

        // A real writable folder; tests may point it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            // Unity's persistentDataPath has no setter; this stub lets tests point it elsewhere.
            set => dataPath = value;
        }
    }

    // The engine's main-thread context: continuations and exceptions of async void methods come here and are logged.
    public class UnitySynchronizationContext : SynchronizationContext
    {
        private readonly Queue<(SendOrPostCallback, object)> queue = new Queue<(SendOrPostCallback, object)>();

        public override void Post(SendOrPostCallback callback, object state) => queue.Enqueue((callback, state));

        public void ExecuteTasks()
        {
            while (queue.Count > 0)
            {
                (SendOrPostCallback callback, object state) = queue.Dequeue();
                try
                {
                    callback(state);
                }
                catch (Exception exception)
                {
                    Debug.LogException(exception);
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
            this.header = header;
        }

        public string header { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
