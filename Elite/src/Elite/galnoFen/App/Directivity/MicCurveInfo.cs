/*
 * Containers for microphone curve data: a frequency response at one angle, a curve of values over
 * angles, and responses for many angles over one shared frequency axis. Each constructor allocates
 * its arrays at the given length, so paired arrays start the same size and zero-filled. A negative
 * length throws.
 */
namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 麦克风曲线信息
    /// </summary>
    class MicCurveInfo
    {
        public int angle = 0;
        public int index = 0;
        public float[] frequency = null;
        public float[] response = null;
        /// <param name="len">曲线点数</param>
        public MicCurveInfo(int len)
        {
            // Index i of both arrays forms one point, such as frequency[3] with response[3].
            frequency = new float[len];
            response = new float[len];
        }
    }

    /// <summary>
    /// 指向性曲线信息
    /// </summary>
    class DirectivetyCurveInfo
    {
        public float[] angle = null;
        public float[] value = null;

        /// <param name="len">曲线点数</param>
        public DirectivetyCurveInfo(int len)
        {
            angle = new float[len];
            value = new float[len];
        }
    }

    /// <summary>
    /// 指向性曲线信息
    /// </summary>
    class DirectivityInfo
    {
        public CurveType curveType = CurveType.TYPE_CYCLE;//绘制的指向性曲线信息：1周方向性曲线、2180度指向性曲线、3180度模型曲线
        public float[] frequency = null;
        public System.Collections.Hashtable listResponse = null;
        /// <param name="len">曲线点频点数</param>
        public DirectivityInfo(int len)
        {
            frequency = new float[len];
            // Keys and values are untyped objects, so readers must cast them.
            listResponse = new System.Collections.Hashtable(); //<angle,response>
        }
    }
}
