// Stand-in for the game's classes that the plug-in reads.
using System.Collections.Generic;
using UnityEngine;

public class RoundManager
{
    public static RoundManager Instance;
    public Level currentLevel;

    /// <summary>
    /// Empty here; the game's method starts enemy spawning.
    /// </summary>
    public void BeginEnemySpawning()
    {
    }
}

public class Level
{
    public List<SpawnableEnemyWithRarity> Enemies = new();
}

public class SpawnableEnemyWithRarity
{
    public EnemyType enemyType;
}

public class EnemyType
{
    public GameObject enemyPrefab;
}

namespace GameNetcodeStuff
{
    public class DressGirlAI : MonoBehaviour
    {
    }
}
