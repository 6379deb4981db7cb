// Stand-in for Unity's engine: only what this project uses; the console stands in for the screen.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public struct Color
    {
        public float a;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
