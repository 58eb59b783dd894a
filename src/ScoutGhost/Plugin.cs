/*
 * Plugin entry point that, in Awake, creates a Harmony instance and applies every Harmony patch
 * class found in this assembly, then logs a load message.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace ScoutGhost
{

    [BepInPlugin("ScoutGhost", "ScoutGhost", PluginInfo.VERSION)]
    internal class Plugin : BaseUnityPlugin
    {
        public Harmony harmonymain;
        private void Awake()
        {
            harmonymain = new Harmony("ScoutGhost");
            // PatchAll applies the patch classes in the calling assembly, such as the enemy model
            // postfix.
            harmonymain.PatchAll();
            Logger.LogInfo("ScoutGhost Loaded.");
        }

        public static class PluginInfo
        {

            public const string GUID = "bridenia.ScoutGhost";
            public const string NAME = "Scout Ghost";
            public const string VERSION = "0.0.1";


            public const string ASSET_BUNDLE_NAME = "myfirstassetbundles";



        }


    }


}
