// Stand-in for the game (SpaceCraft): world objects, inventories and the handlers that make and hold them.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Netcode;
using UnityEngine;

namespace SpaceCraft
{
    public class WorldObject
    {
        private readonly int id;
        private readonly Group group;
        private bool placed;

        public WorldObject(int id, Group group) { this.id = id; this.group = group; }

        public int GetId() { return id; }
        public Group GetGroup() { return group; }
        public bool GetIsPlaced() { return placed; }
        public void SetPlaced(bool isPlaced) { placed = isPlaced; }
    }

    // Objects that come with the planet's scene rather than from the player. Ids start again in each world, so
    // the set belongs to the world's handler.
    public static class WorldObjectsIdHandler
    {
        public static void MarkFromScene(int id) { WorldObjectsHandler.Instance.fromScene.Add(id); }
        public static bool IsWorldObjectFromScene(int id) { return WorldObjectsHandler.Instance?.fromScene.Contains(id) ?? false; }
    }

    public class WorldObjectsHandler : MonoBehaviour
    {
        public static WorldObjectsHandler Instance { get; private set; }

        private readonly Dictionary<int, WorldObject> objects = new Dictionary<int, WorldObject>();
        internal readonly HashSet<int> fromScene = new HashSet<int>();
        // 0 answers "no object" to the callers, so ids start at 1.
        private int nextId = 1;

        private void Awake() { Instance = this; }

        private void OnDestroy() { if (ReferenceEquals(Instance, this)) Instance = null; }

        public WorldObject CreateWorldObject(Group group)
        {
            WorldObject wo = new WorldObject(nextId++, group);
            objects.Add(wo.GetId(), wo);
            return wo;
        }

        public Dictionary<int, WorldObject> GetAllWorldObjects() { return objects; }

        // The flag tells the game whether to tell others; the stand-in has no others.
        public void DestroyWorldObject(int id, bool notify)
        {
            if (!objects.TryGetValue(id, out WorldObject wo)) return;
            objects.Remove(id);
            // A destroyed object leaves whatever inventory held it.
            if (InventoriesHandler.Instance != null)
                foreach (Inventory inventory in InventoriesHandler.Instance.GetAllInventories().Values)
                    inventory.GetInsideWorldObjects().Remove(wo);
        }
    }

    public class Inventory
    {
        private readonly int size;
        private readonly List<WorldObject> inside = new List<WorldObject>();

        public Inventory(int size) { this.size = size; }

        public int GetSize() { return size; }
        public List<WorldObject> GetInsideWorldObjects() { return inside; }
    }

    public class InventoriesHandler : MonoBehaviour
    {
        public static InventoriesHandler Instance { get; private set; }

        private readonly Dictionary<int, Inventory> inventories = new Dictionary<int, Inventory>();
        private int nextId = 1;

        private void Awake() { Instance = this; }

        private void OnDestroy() { if (ReferenceEquals(Instance, this)) Instance = null; }

        public Inventory CreateInventory(int size)
        {
            Inventory inventory = new Inventory(size);
            inventories.Add(nextId++, inventory);
            return inventory;
        }

        public Dictionary<int, Inventory> GetAllInventories() { return inventories; }

        // A co-op client asks the host, whose answer comes back after a network round trip; the host and solo
        // answer at once.
        private const int RoundTripFrames = 6;

        public void AddItemToInventory(Group group, Inventory inventory, Action<bool, int> callback)
        {
            NetworkManager net = NetworkManager.Singleton;
            if (net != null && net.IsListening && !net.IsServer) StartCoroutine(AddLater(group, inventory, callback));
            else Add(group, inventory, callback);
        }

        private IEnumerator AddLater(Group group, Inventory inventory, Action<bool, int> callback)
        {
            for (int i = 0; i < RoundTripFrames; i++) yield return null;
            Add(group, inventory, callback);
        }

        // A full inventory still costs a world object: it stays in the world and its id goes back with the refusal.
        private static void Add(Group group, Inventory inventory, Action<bool, int> callback)
        {
            WorldObject wo = WorldObjectsHandler.Instance.CreateWorldObject(group);
            List<WorldObject> inside = inventory.GetInsideWorldObjects();
            bool room = inside.Count < inventory.GetSize();
            if (room) inside.Add(wo);
            callback?.Invoke(room, wo.GetId());
        }
    }
}
