/*
 * After each call to RoundManager.BeginEnemySpawning, loads a prefab from the "scoutghost" asset
 * bundle next to this assembly and puts it on enemy prefabs that carry DressGirlAI. For each such
 * prefab, it removes the SkinnedMeshRenderer under DressGirlModel/basemesh and parents the loaded
 * model under the prefab root. The bundle is cached in a static field across calls, while the
 * model asset is fetched again on every call.
 */
using GameNetcodeStuff;
using HarmonyLib;
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Scout.Patches
{

    [HarmonyPatch]
    class EnemyTypes
    {


        public static GameObject ScoutModel;
        /// <summary>
        /// Loaded on the first call and kept for later rounds, so the bundle file is opened only
        /// once.
        /// </summary>
        private static AssetBundle bundle;
        /// <summary>
        /// Harmony postfix: runs after BeginEnemySpawning returns, so the current level's enemy
        /// list is already set.
        /// </summary>
        [HarmonyPatch(typeof(RoundManager), nameof(RoundManager.BeginEnemySpawning))]
        [HarmonyPostfix]
        public static void ScoutModelTest(RoundManager __instance)
        {

            if (bundle == null)
            {
                // The bundle file is looked up in the same directory as the loaded plugin DLL.
                bundle = AssetBundle.LoadFromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "scoutghost"));
            }
            ScoutModel = bundle.LoadAsset<GameObject>("assets/scoutmodel/prefab/default.prefab");
            foreach (var spawnableEnemyWithRarity in RoundManager.Instance.currentLevel.Enemies)
            {
                // enemyType is checked for null before its prefab is read; entries without
                // DressGirlAI are skipped.
                if (spawnableEnemyWithRarity.enemyType != null && spawnableEnemyWithRarity.enemyType.enemyPrefab.GetComponent<DressGirlAI>())
                {
                    DressGirlAI dressGirl = spawnableEnemyWithRarity.enemyType.enemyPrefab.GetComponent<DressGirlAI>();
                    // Each step of the DressGirlModel/basemesh path is checked before the renderer
                    // is touched.
                    if (dressGirl.gameObject.transform.Find("DressGirlModel") != null && dressGirl.gameObject.transform.Find("DressGirlModel").Find("basemesh") != null && dressGirl.gameObject.transform.Find("DressGirlModel").Find("basemesh").gameObject != null && dressGirl.gameObject.transform.Find("DressGirlModel").Find("basemesh").gameObject.GetComponent<SkinnedMeshRenderer>())
                    {
                        UnityEngine.Object.Destroy(dressGirl.gameObject.transform.Find("DressGirlModel").Find("basemesh").gameObject.GetComponent<SkinnedMeshRenderer>());
                        // With worldPositionStays false, the model keeps its local transform
                        // values under the prefab root.
                        ScoutModel.transform.SetParent(spawnableEnemyWithRarity.enemyType.enemyPrefab.transform, false);
                        ScoutModel.transform.localPosition = new Vector3(0, 0, 0);
                        foreach (Transform modelparts in ScoutModel.transform)
                        {
                            ScoutModel.transform.Find("default_2").tag = "DoNotSet";
                            ScoutModel.transform.Find("default_1").tag = "DoNotSet";
                            ScoutModel.transform.Find("default_0").tag = "DoNotSet";
                        }
                    }
                    else
                    {
                        // Leaves the whole enemy loop, so no later entries are examined.
                        break;
                    }
                }
            }

        }
    }

}
