/*
 * Deterministic integer generator kept as a 55-entry lag table, so the same seed always gives the
 * same sequence. SetSeed fills the table and runs 165 warm-up draws, and every Next result lies in
 * [0, MOD).
 */
namespace Quaterex.ProjectM.BattleSimulater
{
    public class RandomInt
    {
        private const int MOD = 1000000000;

        private int si;
        private int sj;
        private int[] state = new int[55];

        public RandomInt(int seed)
        {
            SetSeed(seed);
        }

        /// <summary>
        /// Fills the table at positions stepping by 21 modulo 55, each entry being the difference
        /// of the two values before it, kept non-negative by adding MOD.
        /// </summary>
        private void SetSeed(int seed)
        {
            int prev = seed;
            int curr = 1;
            state[0] = prev % MOD;

            int index = 21;
            for (int i = 1; i < 55; i++)
            {
                if (index >= 55)
                {
                    index -= 55;
                }

                state[index] = curr;
                curr = prev - curr;
                if (curr < 0)
                {
                    curr += MOD;
                }
                prev = state[index];

                index += 21;
            }

            si = 0;
            sj = 24;
            for (int i = 0; i < 165; i++)
            {
                Next();
            }
        }

        public int Next()
        {
            // The two indices are only equal when the instance was never seeded, and then seed 0
            // is used.
            if (si == sj)
            {
                Debug.Assert(false, "Uninitialized RandomInt instance.");
                SetSeed(0);
            }

            if (si == 0)
            {
                si = 54;
            }
            else
            {
                si--;
            }

            if (sj == 0)
            {
                sj = 54;
            }
            else
            {
                sj--;
            }

            // Both indices step down with wrap-around, and the difference is brought back into [0,
            // MOD) before it is stored and returned.
            int value = state[si] - state[sj];
            while (value < 0)
            {
                value += MOD;
            }

            state[si] = value;
            return value;
        }

        public int Next(int max)
        {
            return Next() % max;
        }
    }
}
