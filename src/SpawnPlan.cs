using System;

namespace CalviRio.PlanetCrafterSpawn
{
    // One run of spawn batches. The wish is bounded at 999.
    //
    // A batch is sent only once its predecessor has come back non-full. This
    // matters because a server handler may complete asynchronously: if several
    // were in flight at once the earlier reply would see the empty slots the
    // later items had yet to take and retire too early.
    internal sealed class SpawnPlan
    {
        // Largest number of items asked for in one request.
        public const int MaxBatch = 50;

        // What a fill asks for in total.
        public const int FillCap = 999;

        // Largest amount an ordinary request may ask for.
        public const int MaxAmount = 999;

        public readonly int Wanted;
        public readonly bool Fill;

        int lastAllTaken;

        public int Added { get; private set; }
        public bool Full { get; private set; }
        public bool Failed { get; private set; }
        public int InFlight { get; private set; }

        public SpawnPlan(int amount, bool fill)
        {
            Fill = fill;
            // A fill ignores the amount.
            Wanted = fill ? FillCap : Clamp(amount);
        }

        // Keeps a requested amount between 1 and MaxAmount.
        public static int Clamp(int amount) => Math.Max(1, Math.Min(MaxAmount, amount));

        public bool Done => Full || Failed || Added >= Wanted;

        // The size of the next request, 0 when everything has been asked for or
        // when one is already outstanding.
        public int NextBatch(int size, int count)
        {
            // Returning 0 while a batch is outstanding keeps at most one request in flight.
            if (Done || InFlight > 0) return 0;
            int left = Wanted - Added;

            int gap = size - count;
            // With free slots, ask for exactly that many. Past capacity, double the last batch
            // that was wholly taken, starting again at 1 after a refusal. A full count asks for 1.
            // For example, size 30 and count 25 ask for 5, and count 32 after 8 all taken asks for
            // 16. The result is capped by MaxBatch and by what is left.
            int n = gap > 0 ? gap : count > size ? Math.Max(1, lastAllTaken * 2) : 1;
            n = Math.Min(left, Math.Min(n, MaxBatch));

            InFlight = n;
            return n;
        }

        public void Answered(int succeeded, int refused)
        {
            InFlight = 0;
            Added     += succeeded;
            lastAllTaken = refused == 0 ? succeeded : 0;       // 0 means "who knows"
            // One refused item ends the run, since Done turns true.
            if (refused > 0) Full = true;
        }

        // Gives up on the outstanding batch, counting what did arrive.
        public void TimedOut(int succeeded)
        {
            InFlight = 0;
            Added += succeeded;
            Failed = true;
        }

        // Items of an ordinary request that did not fit; a fill reports none.
        public int DidNotFit => !Fill && Full ? Math.Max(0, Wanted - Added) : 0;

        // Key of the message that reports how a finished run ended.
        public string ResultId()
        {
            if (Failed) return Added <= 0 ? "result.timeout" : "result.partialTimeout";
            // A fill that never met a refusal stopped at FillCap, not at a full inventory.
            if (Fill)   return !Full ? "result.fillCap" : Added <= 0 ? "result.fullNone" : "result.filled";
            if (Full)   return Added <= 0 ? "result.fullNone" : "result.partial";
            return "result.added";
        }

        // Same, for spawning a whole set.
        public string SetResultId()
        {
            if (Failed) return Added <= 0 ? "result.timeout" : "set.partialTimeout";
            if (Full)   return Added <= 0 ? "set.fullNone" : "set.partial";
            return "set.added";
        }
    }
}
