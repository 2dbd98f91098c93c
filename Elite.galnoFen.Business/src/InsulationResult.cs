/*
 * Carries insulation results and has no logic of its own. It holds per-band float arrays, several
 * paired with a Standard array, plus four single values, four InsulationFreSpectrum fields, and
 * Level and len counters. Nothing here allocates the arrays or keeps their lengths consistent.
 */
namespace Elite.galnoFen.Business
{
    public class InsulationResult
    {
        public float[] Lr;
        public float[] Lrb;
        public float[] Ls;
        public float[] D;
        public float[] DStandard;
        public float[] Dn;
        public float[] DnStandard;
        public float[] Dnt;
        public float[] DntStandard;
        public float[] R;
        public float[] RStandard;

        public float Dw;
        public float Dnw;
        public float DnTw;
        public float Rw;

        public InsulationFreSpectrum FS100_3150;

        public InsulationFreSpectrum FS100_5000;

        public InsulationFreSpectrum FS50_3150;

        public InsulationFreSpectrum FS50_5000;

        public int Level;
        public int len;
    }
}
