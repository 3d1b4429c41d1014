using System.Collections;
using System.Collections.Generic;
using BepInEx.Logging;
using SpaceCraft;
using UnityEngine;
using Unity.Netcode;

namespace CalviRio.PlanetCrafterSpawn
{
    // Runs a spawn: hands the game's AddItemToInventory a batch of items at a time and waits for its answers
    // before the next batch.
    internal sealed class Spawner
    {
        // How long a batch waits for the game's answers.
        public const float AnswerSeconds = 10f;

        private readonly ManualLogSource log;
        private sealed class Answers
        {
            /// <summary>
            /// Count covers only the calls that answered. Thrown counts calls that threw and so
            /// will never answer.
            /// </summary>
            public int Ok, No, Thrown;
            public bool Late;
            public readonly List<int> Stray = new List<int>();
            public int Count { get { return Ok + No; } }

            public void Take(bool success, int woId)
            {
                if (success) Ok++;
                else
                {
                    No++;
                    if (woId != 0)
                    {
                        // A refused item the game still made: kept for Clean while the spawn waits,
                        // destroyed at once after it has stopped waiting.
                        if (!Late) Stray.Add(woId);
                        else { try { WorldObjectsHandler.Instance.DestroyWorldObject(woId, false); } catch (System.Exception) { } }
                    }
                }
            }
        }

        public Spawner(ManualLogSource log) { this.log = log; }

        public bool Busy { get; private set; }

        public SpawnPlan Last { get; private set; }

        // World objects the game had created beside a refused item and that were destroyed.
        public int StrayDestroyed { get; private set; }

        // Why a spawn cannot happen right now (a text id), or null.
        public static string Blocked()
        {
            NetworkManager net = NetworkManager.Singleton;
            // A spawn needs Netcode listening (as host or client) and both game handlers present.
            // The text id is passed to L.T.
            if (net == null || !net.IsListening) return "spawn.notInWorld";
            if (InventoriesHandler.Instance == null || WorldObjectsHandler.Instance == null)
                return "spawn.notInWorld";
            return null;
        }

        // Connected to a game hosted by another player.
        public static bool IsClient
        {
            get
            {
                NetworkManager net = NetworkManager.Singleton;
                return net != null && net.IsListening && !net.IsServer;
            }
        }

        public IEnumerator Run(Group group, Inventory backpack, SpawnPlan plan, System.Action<SpawnPlan> done)
        {
            return Run(_ => group, group?.GetId() ?? "?", backpack, plan, done);
        }

        // A set's pieces differ, so each comes from its own index in the run.
        public IEnumerator Run(System.Func<int, Group> groupAt, string id, Inventory backpack, SpawnPlan plan, System.Action<SpawnPlan> done)
        {
            Busy = true;
            Last = plan;
            StrayDestroyed = 0;
            try { log.LogInfo("Spawn " + id + (plan.Fill ? " (fill)" : " x" + plan.Wanted) + (IsClient ? " as a co-op client" : "") + "."); }
            catch (System.Exception) { }

            while (!plan.Done)
            {
                int batch;
                try
                {
                    // The plan sizes each batch from the backpack's capacity and its current item
                    // count. A batch of 0 ends the run.
                    batch = plan.NextBatch(backpack.GetSize(), backpack.GetInsideWorldObjects().Count);
                }
                catch (System.Exception failure)
                {
                    log.LogWarning("Backpack unreadable: " + failure.GetType().Name);
                    plan.TimedOut(0);
                    break;
                }
                if (batch <= 0) break;

                Answers got = new Answers();
                // Call indices continue from the count already added, so a set's pieces follow on
                // across batches.
                int first = plan.Added;
                for (int i = 0; i < batch; i++)
                {
                    try { InventoriesHandler.Instance.AddItemToInventory(groupAt(first + i), backpack, got.Take); }
                    catch (System.Exception failure)
                    {
                        log.LogWarning("AddItemToInventory threw: " + failure.GetType().Name + ": " + failure.Message);
                        got.Thrown++;
                    }
                }

                float deadline = Time.realtimeSinceStartup + AnswerSeconds;
                while (got.Count + got.Thrown < batch && Time.realtimeSinceStartup < deadline) yield return null;

                // Strays are destroyed before the batch is judged, even when it timed out.
                Clean(got);
                // A throw, or any answer still missing, stops the run. Late marks the batch so
                // answers that arrive afterwards destroy their strays at once.
                if (got.Count + got.Thrown < batch || got.Thrown > 0)
                {
                    log.LogWarning("The game answered " + got.Count + " of " + batch + " in " + AnswerSeconds + " s.");
                    got.Late = true;
                    plan.TimedOut(got.Ok);
                }
                else plan.Answered(got.Ok, got.No);
            }

            log.LogInfo("Spawned " + plan.Added + " " + id + (plan.Full ? ", backpack full" : "") +
                (plan.Failed ? ", stopped (no answer)" : "") +
                (StrayDestroyed > 0 ? "; " + StrayDestroyed + " refused item(s) the game had made were destroyed" : "") + ".");
            // Busy is cleared before done runs, so a spawn started from the callback is not
            // refused.
            Busy = false;
            done?.Invoke(plan);
        }

        // A refusal can still leave a world object behind, outside any inventory: those are destroyed.
        private void Clean(Answers answers)
        {
            foreach (int id in answers.Stray)
            {
                try { WorldObjectsHandler.Instance.DestroyWorldObject(id, false); StrayDestroyed++; }
                catch (System.Exception failure) { log.LogWarning("Refused item " + id + " not destroyed: " + failure.GetType().Name); }
            }
            answers.Stray.Clear();
        }
    }
}
