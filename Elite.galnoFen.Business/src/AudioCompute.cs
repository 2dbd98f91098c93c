/*
 * Declares the managed entry points into a native electroacoustics library and adds a few managed
 * helpers on top of them. The imported functions are grouped by task: RTA, SPL and weighted noise,
 * transfer function and response curves, phase delay and curve splicing, signal generators, login
 * files, howl, distortion, reverb, sound insulation and FIR building. Several tasks are split into
 * an init_ call, a call that pushes audio frames (the *Audio entry points) and a call that reads
 * results, and many of them name a channel by a string key. The structs near the end mirror native
 * memory blocks that carry results as pointers plus counts or inline floats. GetRtaInfo turns RTA
 * output into decibels, and the generator helpers render signals into 16-bit byte buffers.
 */
using Elite.galnoFen.Common;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// The class has no instance fields, because every interop entry point and helper here is
    /// static. The Instance singleton therefore only supplies an object reference, and calls can
    /// just as well go through the type name, as the helpers below do.
    /// </summary>
    class AudioCompute
    {

        #region 基础接口
        /// <summary>
        /// Backing field for Instance. It stays null until the first read of the property and is
        /// never reset afterwards.
        /// </summary>
        protected static AudioCompute _instance = null;
        public static AudioCompute Instance
        {
            get
            {
                // On the first read the object is created, and every later read returns that same
                // object.
                if (_instance == null)
                {
                    _instance = new AudioCompute();
                }
                return _instance;
            }
        }
        #endregion

        #region 声学接口

        /// <summary>
        /// 初始化RTA
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_RTA", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_RTA(int point, int octave, int fs, int type, int weight);

        /// <summary>
        /// RTA计算(内部平滑)
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_RTAAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_RTAAudio(float[] audio, int len, string key);

        /// <summary>
        /// 压入声音数据并计算RTA
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_RTA", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_RTA(float[] output, float[] outFre, int outLen, int length, string key, bool isPause);

        /// <summary>
        /// 保存RTA数据
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SaveRTADatas", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SaveRTADatas(float[] output, int outLen, int length, string key);

        /// <summary>
        /// 传入fft结果计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_LoadRTADatas", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_LoadRTADatas(float[] fftDatas, int len, float[] output, int outLen, int fs);

        /// <summary>
        /// 初始化单通道SPL计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_SPL", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_SPL(int fs);

        /// <summary>
        /// 创建或获取SPL计算的单通道
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_ChannelSPL", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_ChannelSPL(string key);

        /// <summary>
        /// 计算SPL
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SPLAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SPLAudio(float[] audio, int len, string key);

        /// <summary>
        /// SPL-A权重
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_AWeight", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_AWeight(float weightT, ref float spl, ref float peakFactor, ref float peakVolume, string key);

        /// <summary>
        /// SPL-C权重
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_CWeight", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_CWeight(float weightT, ref float spl, ref float peakFactor, ref float peakVolume, string key);

        /// <summary>
        /// SPL-Z权重
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ZWeight", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ZWeight(float weightT, ref float spl, ref float peakFactor, ref float peakVolume, string key);

        /// <summary>
        /// 初始化噪声（计权统计接口）
        /// </summary>
        /// <param name="len">长度</param>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_Noise", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_Noise(int len, int fs);

        /// <summary>
        /// 噪声A权计算
        /// </summary>
        /// <param name="audio">声音帧</param>
        /// <param name="len">长度</param>
        /// <param name="weightT">A计权时间常数</param>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ANoise", CallingConvention = CallingConvention.Cdecl)]
        public static extern float acoustics_ANoise(float[] audio, int len, float weightT);

        /// <summary>
        /// 噪声C权计算
        /// </summary>
        /// <param name="audio">声音帧</param>
        /// <param name="len">长度</param>
        /// <param name="weightT">C计权时间常数</param>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_CNoise", CallingConvention = CallingConvention.Cdecl)]
        public static extern float acoustics_CNoise(float[] audio, int len, float weightT);

        /// <summary>
        /// 噪声计算（无权重）
        /// </summary>
        /// <param name="audio">声音帧</param>
        /// <param name="len">长度</param>
        /// <param name="weightT">指数时间计权常数</param>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Noise", CallingConvention = CallingConvention.Cdecl)]
        public static extern float acoustics_Noise(float[] audio, int len, float weightT);

        /// <summary>
        /// 初始化传递函数
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_TransferFunction", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_TransferFunction(int point, int octave, int fs, int type);

        /// <summary>
        /// 传递函数计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_TransferFunctionAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_TransferFunctionAudio(float[] audio, float[] refAudio, int len, string key);

        /// <summary>
        /// 获取函数结果,传入历史延时
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_TransferFunction", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_TransferFunction(float[] output, int outLen, ref float delay, int length, string key);

        /// <summary>
        /// 初始化响应计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_ResponseCompute", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_ResponseCompute(int point, int fs, int type, int weight);

        /// <summary>
        /// 设置固定延时
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SetResponseDelay", CallingConvention = CallingConvention.Cdecl)]
        public static extern void acoustics_SetResponseDelay(float delay, string key);

        /// <summary>
        /// 响应计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ResponseComputeAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ResponseComputeAudio(float[] audio, float[] refAudio, int len, string key);

        /// <summary>
        /// 响应获取
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ResponseCompute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ResponseCompute(ref responseInfo info, int length, ref float con, string key);

        /// <summary>
        /// 频响曲线的麦克风校准
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_MicCurveCalibration", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_MicCurveCalibration(float[] fre, float[] curve, int len, float[] refFre, float[] refCurve, int refLen, string key);

        /// <summary>
        /// 产生扫频声音序列
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Sweep", CallingConvention = CallingConvention.Cdecl)]
        public static extern void acoustics_Sweep(float[] output, int outLen, int fs, float startF, float endF, float startRange, float endRange);

        /// <summary>
        /// 生成设定范围的粉噪声
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Pink", CallingConvention = CallingConvention.Cdecl)]
        public static extern void acoustics_Pink(float[] output, int outLen, float range);

        /// <summary>
        /// 生成设定范围的正弦波
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Sine", CallingConvention = CallingConvention.Cdecl)]
        public static extern void acoustics_Sine(float[] output, int outLen, int fs, float f, float range);

        /// <summary>
        /// 相位响应平均
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ResponseAverage", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ResponseAverage(responseInfo[] inInfo, ref responseInfo outInfo, int channel, int fs);

        /// <summary>
        /// 初始化相位-延时
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_PhaseDelay", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_PhaseDelay(float coeThreshold, float magDifThreshold);

        /// <summary>
        /// 相位差计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_AutoPhaseDelay", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_AutoPhaseDelay(responseInfo info1, responseInfo info2, ref phaseDelay delay);

        /// <summary>
        /// 计算指定频点的相位差
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ManualPhaseDelay", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ManualPhaseDelay(responseInfo info1, responseInfo info2, float f1, float f2, ref phaseDelay delay);

        /// <summary>
        /// 无损拼接
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ConnectingCurve", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ConnectingCurve(responseInfo info1, responseInfo info2, float delay, bool flag, ref responseInfo info);


        /// <summary>
        /// 差异曲线
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_DifferCurve", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_DifferCurve(responseInfo info1, responseInfo info2, ref responseInfo info);

        /// <summary>
        /// 测试当前曲线是否均匀
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "test_CurveFFTChange", CallingConvention = CallingConvention.Cdecl)]
        public static extern int test_CurveFFTChange(responseInfo inInfo, ref responseInfo outInfo);

        /// <summary>
        /// 保存响应数据文件
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SaveResponseDatas", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SaveResponseDatas(float[] frequency, float[] phase, float[] coherence, int len, int audioLen, string key);

        /// <summary>
        /// 平滑
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Smooth", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_Smooth(float[] fre, float[] input, float[] output, int len, int fs, int octave);

        /// <summary>
        /// 相位平滑
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_PhaseSmooth", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_PhaseSmooth(float[] fre, float[] input, float[] output, int len, int fs, int octave);

        /// <summary>
        /// SAG初始化函数
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_SoundAmplificationGain", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_SoundAmplificationGain(int fs, float measureCompen, float refCompen, float delayTime, float outTime);

        /// <summary>
        /// 声音增益累计
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SoundAmplificationGainAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SoundAmplificationGainAudio(float[] audio, float[] refAudio, int len, string key);

        /// <summary>
        /// 获取当前声音增益
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SoundAmplificationGain", CallingConvention = CallingConvention.Cdecl)]
        public static extern float acoustics_SoundAmplificationGain(int len, string key);

        /// <summary>
        /// 获取延时
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SoundDelay", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SoundDelay(string key, ref float delay);

        /// <summary>
        /// 获取信号的平均增益
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_AverageGain", CallingConvention = CallingConvention.Cdecl)]
        public static extern float acoustics_AverageGain(string key);
        #endregion

        #region 登录接口
        /// <summary>
        /// 用户登录创建序列化缓存
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "login_CreateScrip", CallingConvention = CallingConvention.Cdecl)]
        public static extern int login_CreateScrip(string username, string psw, string file);

        /// <summary>
        /// 验证缓存文件是否有效
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "login_CheckScrip", CallingConvention = CallingConvention.Cdecl)]
        public static extern int login_CheckScrip(string username, string psw, string file);

        /// <summary>
        /// 获取已授权模块
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "login_GetModule", CallingConvention = CallingConvention.Cdecl)]
        public static extern int login_GetModule(string file, IntPtr info);

        /// <summary>
        /// 选择授权模块
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "login_SetModule", CallingConvention = CallingConvention.Cdecl)]
        public static extern int login_SetModule(string file, string info);
        #endregion

        # region 啸叫检测
        /// <summary>
        /// 初始化啸叫检测接口
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_Howl", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_Howl(float threshold, int fftLen, int fs, string key = null);
        /// <summary>
        /// 压入声音数据计算啸叫检测
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_HowlAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_HowlAudio(float[] audio, int len, string key);
        /// <summary>
        /// 啸叫检测计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Howl", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_Howl(float[] fre, ref int len, string key);
        #endregion

        #region 失真检测
        /// <summary>
        /// 初始化失真度计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_Distorition", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_Distorition(int len, int fs, int type = 0);
        /// <summary>
        /// 失真度计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Distorition", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_Distorition(float[] audio, int len, float[] fre, int freLen, int oct, float[] thd);
        #endregion

        #region 混响相关
        /// <summary>
        /// 初始化混响时间计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "init_Reverb", CallingConvention = CallingConvention.Cdecl)]
        public static extern int init_Reverb(int len, int fs, int ffeLen, float threshold);
        /// <summary>
        /// 混响时间计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_Reverb", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_Reverb(float[] audio, int len, int num, ref reverbTimes info);
        /// <summary>
        /// Takes only a sample buffer and its length, with no key argument. Like every import here
        /// it binds by the exact EntryPoint name with the Cdecl convention, so the native export
        /// must match both or the call fails at runtime rather than at compile time.
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ReverbAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ReverbAudio(float[] audio, int len);
        /// <summary>
        /// 计算RTA
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ReverbRTA", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ReverbRTA(float[] audio, int audioLen, float[] rta, int outLen, int length);
        /// <summary>
        /// 获取曲线峰值
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_ReverbMaxValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_ReverbMaxValue(float[] audio, int len, float[] maxValue, int maxLen);

        #endregion

        #region 隔声相关
        /// <summary>
        /// 隔声计算
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SoundInsulation", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SoundInsulation(ISIn inInfo, ref ISResult outInfo);

        /// <summary>
        /// 隔声RTA平均，20次左右RTA的平均，得到某一测点的计算结果
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SIAverage", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SIAverage(IntPtr[] input, int channel, int len, float[] output);

        /// <summary>
        /// 隔声噪声统计检测
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_SINoiseAverage", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_SINoiseAverage(IntPtr[] input, int channel, int len, float[] output);
        #endregion
        #region 计权接口（FIR）
        /// <summary>
        /// FIR建立
        /// </summary>
        [DllImport("import/electroacousticsDll.dll", EntryPoint = "acoustics_FIRBuild", CallingConvention = CallingConvention.Cdecl)]
        public static extern int acoustics_FIRBuild(float[] fAtf, float[] fFIR, int iFIRLength);
        #endregion
        #region 全局声学接口
        /// <summary>
        /// Holds four pairs of floats, one pair per rating (Dw, Dnw, DnTw, Rw), and each pair has a
        /// C and a Ctr value. ISResult embeds four of these by value, so any change here also
        /// changes ISResult's size and the offsets of the fields after it.
        /// </summary>
        public struct ISFreSpectrum
        {
            public float Dw_C;
            public float Dw_Ctr;

            public float Dnw_C;
            public float Dnw_Ctr;

            public float DnTw_C;
            public float DnTw_Ctr;

            public float Rw_C;
            public float Rw_Ctr;
        }
        /// <summary>
        /// Input block for acoustics_SoundInsulation, which receives it by value. Like every struct
        /// here it uses C#'s default sequential layout, so field order is the memory layout the
        /// native side reads. Reordering fields, adding a field or changing a field's type breaks
        /// the call without any compile error.
        /// </summary>
        public struct ISIn
        {
            /// <summary>
            /// Each pointer field below is paired with the count field just before it. The pointers
            /// are raw addresses, so the memory behind them must stay valid and unmoved, for
            /// example unmanaged or pinned, for the whole native call.
            /// </summary>
            public int Lr_count;
            public IntPtr Lr;

            public int Lrb_count;
            public IntPtr Lrb;

            public int Ls_count;
            public IntPtr Ls;
            /// <summary>
            /// Room volume and wall area are passed as single-precision floats, matching the
            /// float-sized slots of the native layout.
            /// </summary>
            public float RevRoomV;
            public float wallArea;
            public IntPtr reverb;
            public int point;
            public int inType;
        }

        /// <summary>
        /// Output block filled through the ref parameter of acoustics_SoundInsulation. Per-band
        /// curves come back as pointers, one for each quantity and one for its Standard
        /// counterpart. Single-number ratings come back as inline floats.
        /// </summary>
        public struct ISResult
        {
            public IntPtr Lr;
            public IntPtr Lrb;
            public IntPtr Ls;
            public IntPtr D;
            public IntPtr DStandard;
            public IntPtr Dn;
            public IntPtr DnStandard;
            public IntPtr Dnt;
            public IntPtr DntStandard;
            public IntPtr R;
            public IntPtr RStandard;
            /// <summary>
            /// These four ratings are read straight from the struct, with no pointer dereference
            /// needed.
            /// </summary>
            public float Dw;
            public float Dnw;
            public float DnTw;
            public float Rw;
            /// <summary>
            /// The four spectrum blocks carry the frequency spans in their names and are embedded
            /// by value. Each block adds eight floats inline before Level and len.
            /// </summary>
            public ISFreSpectrum FS100_3150;
            public ISFreSpectrum FS100_5000;
            public ISFreSpectrum FS50_3150;
            public ISFreSpectrum FS50_5000;
            public int Level;
            public int len;
        }
        #endregion
        /// <summary>
        /// Filled via ref by acoustics_AutoPhaseDelay and acoustics_ManualPhaseDelay. It holds
        /// three pointer arrays (fre, delay, reDelay) and one len field, followed by four summary
        /// floats.
        /// </summary>
        public struct phaseDelay
        {
            public IntPtr fre;
            public IntPtr delay;
            public IntPtr reDelay;
            public int len;
            /// <summary>
            /// The average and total delays, and their re-prefixed counterparts, arrive as plain
            /// floats. They can be used without reading the pointer arrays.
            /// </summary>
            public float delayAverage;
            public float delayAll;
            public float reDelayAverage;
            public float reDelayAll;
        }
        /// <summary>
        /// Curve record passed between the response, averaging, phase-delay, splicing, difference
        /// and FFT-test calls. It holds four pointer arrays and one len. Inputs are passed by value
        /// and outputs by ref, so for an output the pointer values are whatever the native call
        /// writes into them.
        /// </summary>
        public struct responseInfo
        {
            public IntPtr frequency;
            public IntPtr response;
            public IntPtr phase;
            public IntPtr coe;
            public int len;
        }
        /// <summary>
        /// Filled via ref by acoustics_Reverb. reverb is a pointer, while reverbAll is an embedded
        /// signalReverbs value, so its nine floats sit inline between reverb and br.
        /// </summary>
        public struct reverbTimes
        {
            public IntPtr reverb;
            public signalReverbs reverbAll;
            public float br;
            public int len;
        }

        /// <summary>
        /// Nine floats laid out in declaration order. Because this struct is embedded in
        /// reverbTimes, adding, removing or reordering a field here shifts the offsets of br and
        /// len there too.
        /// </summary>
        public struct signalReverbs
        {
            public float t20;
            public float t30;
            public float edt;
            public float c50;
            public float c80;
            public float ts;
            public float st_early;
            public float st_late;
            public float maxValue;
        }

        /// <summary>
        /// Reads the current RTA result for one channel key and converts it to decibels. It
        /// allocates a magnitude buffer and a frequency buffer of nFrequencyCount floats each. It
        /// passes that count as outLen and nLength as length. When the library reports a negative
        /// code it returns null instead of throwing, so callers must check for null.
        /// </summary>
        public static ComputeInfo GetRtaInfo(string sDeviceChannelNo, int nFrequencyCount, int nLength, bool isPause = false)
        {
            ComputeInfo ci = new ComputeInfo();
            ci.frame = new float[nFrequencyCount];
            ci.fre = new float[nFrequencyCount];
            // ci.length is both the allocated buffer size and the outLen given to the library, so
            // the loop below covers exactly the filled buffer.
            ci.length = nFrequencyCount;
            // The native call fills both arrays in place, and isPause is forwarded unchanged.
            int ret = AudioCompute.acoustics_RTA(ci.frame, ci.fre, ci.length, nLength,sDeviceChannelNo, isPause);
            if (ret < 0)
            {
                string[] err = new string[] { "", "表示RTA计算未初始化", "表示缓存为空" };
                return null;
            }
            // Converts each magnitude to decibels with 20·log10: for example, 1.0 becomes 0 dB,
            // 0.01 becomes -40 dB and 10 becomes 20 dB. The frequency array is left as the library
            // returned it.
            for (int i = 0; i < ci.length; i++)
            {
                if (ci.frame[i] > 0)
                {
                    ci.frame[i] = 20f * (float)System.Math.Log10(ci.frame[i]);
                }
                else
                {
                    // Zero or negative values have no real logarithm, so they are set to a floor
                    // of -120 dB instead of becoming -Infinity or NaN.
                    ci.frame[i] = -120.0f;
                }
            }
            return ci;
        }

        /// <summary>
        /// Builds a sweep from 10 to 24000 at the configured sample rate, then prepends MuteTime
        /// seconds of silence. For example, with outLen 48000, SampleRate 48000 and MuteTime 2,
        /// Output2 holds 144000 samples. The first 96000 samples stay zero, the sweep fills indexes
        /// 96000 to 143999, and the result is 288000 bytes.
        /// </summary>
        public static byte[] GetSweepAudioByte(int outLen, float startRange, float endRange, int MuteTime)
        {
            float[] Output = new float[outLen];
            // The start and end frequencies are fixed here, and only the two range values come
            // from the caller. At a 48000 sample rate, 24000 is exactly half the rate.
            AudioCompute.acoustics_Sweep(Output, outLen, GlobalConfig.instance.SampleRate, 10f,
                24000f, startRange, endRange);
            // MuteTime counts whole seconds of samples. A new float array starts zero-filled, and
            // that is what provides the leading silence.
            float[] Output2 = new float[outLen + GlobalConfig.instance.SampleRate * MuteTime];
            Array.Copy(Output, 0, Output2, GlobalConfig.instance.SampleRate * MuteTime, outLen);
            // The full padded length is encoded, so the silence also appears in the output as zero
            // bytes.
            return GetAudioBytes(Output2, Output2.Length);
        }
        /// <summary>
        /// Renders outLen samples of a sine at frequency f and the given range at the configured
        /// sample rate. Unlike the sweep, no silence is added: the copy keeps the same length and
        /// starts at offset 0.
        /// </summary>
        public static byte[] GetSineAudioByte(int outLen, float f, float range)
        {
            float[] Output = new float[outLen];
            AudioCompute.acoustics_Sine(Output, outLen, GlobalConfig.instance.SampleRate, f, range);
            float[] Output2 = new float[outLen];
            Array.Copy(Output, 0, Output2, 0, outLen);
            return GetAudioBytes(Output2, Output2.Length);
        }
        /// <summary>
        /// The pink-noise generator takes no sample-rate argument, and its outLen samples are
        /// encoded directly without padding.
        /// </summary>
        public static byte[] GetPinkNoiseAudioByte(int outLen, float range)
        {
            float[] Output = new float[outLen];
            AudioCompute.acoustics_Pink(Output, outLen, range);
            return GetAudioBytes(Output, Output.Length);
        }
        /// <summary>
        /// Converts float samples to 16-bit signed PCM, two bytes per sample, so len samples give
        /// len*2 bytes (4 samples give 8 bytes). Each value is cast straight to short, which drops
        /// the fractional part toward zero, so 1234.9 becomes 1234 and -0.7 becomes 0. The
        /// generators' output must therefore already be on the integer scale of -32768 to 32767.
        /// </summary>
        private static byte[] GetAudioBytes(float[] audio, int len)
        {
            int mByteLen = len * 2;
            byte[] mAudioByte = new byte[mByteLen];
            for (int i = 0; i < len; i++)
            {
                short dataValue = (short)audio[i];
                // BitConverter uses the machine's byte order, which is little-endian on x86 and
                // x64. The low byte therefore lands at i*2 and the high byte at i*2+1.
                byte[] dataBytes = BitConverter.GetBytes(dataValue);
                mAudioByte[i * 2] = dataBytes[0];
                mAudioByte[i * 2 + 1] = dataBytes[1];
            }
            return mAudioByte;
        }
    }
}
