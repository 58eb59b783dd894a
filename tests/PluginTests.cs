/*
 * Drive the plug-in through the stub host: the static constructor loads ScoutGhost.dll once, then
 * each test builds a ghost, begins a round and asserts on the ghost's object tree.
 */
using GameNetcodeStuff;
using HarmonyLib;
using UnityEngine;
using Xunit;

namespace ScoutGhost.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Runs once before the first test, so the plug-in is loaded and patched only once; Main
        /// also plays and prints a round of its own.
        /// </summary>
        static PluginTests()
        {
            Host.Main(new[] { "ScoutGhost.dll" });
        }

        [Fact]
        public void LoadingPatchesBeginEnemySpawning()
        {
            var patches = Harmony.GetPatchInfo(typeof(RoundManager).GetMethod(nameof(RoundManager.BeginEnemySpawning)));
            Assert.Contains(patches.Postfixes, patch => patch.owner == "ScoutGhost");
        }

        [Fact]
        public void RoundDressesGhostInScoutModel()
        {
            var ghost = Host.Ghost();
            // The null entry and the prefab without DressGirlAI come before the ghost, so the
            // round has to pass over both to reach it.
            Host.BeginRound(new GameObject("Enemy"), null, ghost);
            Assert.Null(ghost.transform.Find("DressGirlModel").Find("basemesh").gameObject.GetComponent<SkinnedMeshRenderer>());
            var model = ghost.transform.Find("default");
            Assert.All(new[] { "default_0", "default_1", "default_2" }, part => Assert.Equal("DoNotSet", model.Find(part).tag));
        }

        [Fact]
        public void GhostWithoutMeshStopsSearch()
        {
            var ghost = Host.Ghost();
            // The first DressGirl object has no model, so the search is expected to end there and
            // leave the real ghost's mesh in place.
            Host.BeginRound(new GameObject("DressGirl", typeof(DressGirlAI)), ghost);
            Assert.NotNull(ghost.transform.Find("DressGirlModel").Find("basemesh").gameObject.GetComponent<SkinnedMeshRenderer>());
        }
    }
}
