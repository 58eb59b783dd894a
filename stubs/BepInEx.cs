// Stand-in for the BepInEx loader.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Drops the arguments, which BepInEx keeps as metadata.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected static class Logger
        {
            public static void LogInfo(object data) => Console.WriteLine(data);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
    }
}
