namespace CalviRio.PlanetCrafterSpawn
{
    // One of the game's own key assignments.
    internal sealed class GameBinding
    {
        public string Map = "";
        public string Action = "";
        // The binding path of the key.
        public string Path = "";
    }

    /// <summary>
    /// One key path used both by one of our actions and by another action, ours or the game's.
    /// </summary>
    internal sealed class Clash
    {
        // Whether the other side is one of the game's own keys.
        public bool Game;
        // The action on each side, as map/action.
        public string Ours = "";
        public string With = "";
        public string Path = "";
    }
}
