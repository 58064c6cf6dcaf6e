// A plain stand-in for the Unity engine: the build list of scenes that the host fills, the loaded
// scene's objects and the frame loop that sends the scripts Unity's messages. It is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static event Action<int, string> sceneLoaded;
        internal static readonly List<Component> starting = new List<Component>();
        internal static int pending = -1;
        // Each running coroutine, with the time that it waits for.
        internal static readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();
        // The thread that loads the scenes and runs the frames.
        internal static Thread mainThread;

        // Drops the old scene's objects and builds the scene at that index of the build list now.
        public static void LoadScene(int index)
        {
            mainThread = Thread.CurrentThread;
            pending = -1;
            objects.Clear();
            starting.Clear();
            routines.Clear();
            Physics.touching.Clear();
            Application.loadedLevel = index;
            if (sceneLoaded != null)
                sceneLoaded(index, buildList[index].Key);
            buildList[index].Value();
        }

        // One frame: every Start that is due, FixedUpdate, the physics step, Update, the coroutines
        // whose wait is over, and last a pending scene load.
        public static void Frame(float deltaTime)
        {
            mainThread = Thread.CurrentThread;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            while (starting.Count > 0)
            {
                Component component = starting[0];
                starting.RemoveAt(0);
                Send(component, "Start");
            }
            SendAll("FixedUpdate");
            Physics.Step(deltaTime);
            SendAll("Update");
            foreach (KeyValuePair<IEnumerator, float> routine in new List<KeyValuePair<IEnumerator, float>>(routines))
                if (Time.time >= routine.Value)
                    Resume(routine.Key);
            if (pending >= 0)
                LoadScene(pending);
        }

        // Runs a coroutine on to its next yield, where it waits for the seconds that it asks for.
        internal static void Resume(IEnumerator routine)
        {
            routines.Remove(routine);
            if (routine.MoveNext())
                routines[routine] = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        // Every component of type T in the loaded scene, in the order of its objects.
        internal static List<T> All<T>()
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in objects)
                foreach (Component component in gameObject.components)
                    if (component is T t)
                        found.Add(t);
            return found;
        }

        private static void SendAll(string message)
        {
            foreach (GameObject gameObject in objects.ToArray())
                foreach (Component component in gameObject.components.ToArray())
                    Send(component, message);
        }

        // Unity's message methods are private, so they are called by name.
        internal static void Send(Component component, string message, params object[] args)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
