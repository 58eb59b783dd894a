// Stand-in for the host: BepInEx wakes the plug-ins, then the game begins a round.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using GameNetcodeStuff;
using UnityEngine;

public static class Host
{
    public static void Main(string[] args)
    {
        // Loads the assemblies named in args; BepInEx scans its plugins folder instead.
        foreach (var type in args.SelectMany(path => Assembly.LoadFrom(path).GetTypes()).Where(type => type.IsDefined(typeof(BepInPlugin))))
        {
            // Gives each plug-in its own object; BepInEx adds all plug-ins to one manager object.
            new GameObject(type.Name, type);
        }
        var ghost = Ghost();
        BeginRound(new GameObject("Enemy"), ghost);
        Print(ghost.transform, "");
    }

    public static GameObject Ghost()
    {
        var ghost = new GameObject("DressGirl", typeof(DressGirlAI));
        var model = new GameObject("DressGirlModel").transform;
        model.SetParent(ghost.transform, false);
        new GameObject("basemesh", typeof(SkinnedMeshRenderer)).transform.SetParent(model, false);
        return ghost;
    }

    public static void BeginRound(params GameObject[] prefabs)
    {
        var level = new Level();
        foreach (var prefab in prefabs)
        {
            level.Enemies.Add(new SpawnableEnemyWithRarity { enemyType = prefab == null ? null : new EnemyType { enemyPrefab = prefab } });
        }
        RoundManager.Instance = new RoundManager { currentLevel = level };
        RoundManager.Instance.BeginEnemySpawning();
    }

    private static void Print(Transform node, string indent)
    {
        Console.WriteLine($"{indent}{node.gameObject.name}: tag {node.tag}, SkinnedMeshRenderer {(bool)node.gameObject.GetComponent<SkinnedMeshRenderer>()}");
        foreach (Transform child in node)
        {
            Print(child, indent + "  ");
        }
    }
}
