
/*
 * Plain data holders for sound insulation tests, with public fields and no behaviour: test header
 * details and room figures, per-band input levels and reverberation values, per-band result
 * arrays, and single-number results grouped four times over. Callers fill and read the fields
 * directly, so no value here is checked or derived.
 */
namespace Elite.galnoFen.Business
{
    /// <summary>
    /// String fields start as empty strings and numeric fields as zero, so a fresh instance never
    /// holds null text.
    /// </summary>
    public class InsulationBaseInfo
    {
        public string title = "";
        public string client = "";
        public string date = "";
        public string remark = "";
        /// <summary>
        /// 声源房间体积
        /// </summary>
        public float volume_sourceRoom = 0;
        /// <summary>
        /// 接收房间体积
        /// </summary>
        public float volume_recvRoom=0;
        /// <summary>
        /// 隔声量计算面积
        /// </summary>
        public float size_insulation = 0;
        /// <summary>
        /// 报告编号
        /// </summary>
        public string reportID = "";
        /// <summary>
        /// 检测单位
        /// </summary>
        public string testingAgency = "";
        /// <summary>
        /// 测试人员
        /// </summary>
        public string tester = "";
    }

    /// <summary>
    /// Twelve single-number results in four families, each a base value with _C and _Ctr variants;
    /// InsulationReportInfo holds four of these, one per field named for a band range.
    /// </summary>
    public class InsulationDatas
    {
        public float Dw;
        public float Dw_C;
        public float Dw_Ctr;

        public float Rw;
        public float Rw_C;
        public float Rw_Ctr;

        public float Dnw;
        public float Dnw_C;
        public float Dnw_Ctr;

        public float DnTw;
        public float DnTw_C;
        public float DnTw_Ctr;
    }

    /// <summary>
    /// 隔声测试报告对象
    /// </summary>
    public class InsulationReportInfo
    {
        public float[] D;
        public float[] Dn;
        public float[] DnStandard;
        public float[] Dnt;
        public float[] DntStandard;
        public float[] R;
        public float[] RStandard;

        public InsulationDatas datas50_3150;
        public InsulationDatas datas100_3150;
        public InsulationDatas datas50_5000;
        public InsulationDatas datas100_5000;
    }

    /// <summary>
    /// 中间计算结果存储对象
    /// </summary>
    public class InsulationInVolume
    {
        public float[] volume;
    }

    public class SIImportFileInfo
    {
        public float[] FrequencyKeys;
        public float[] Info;
    }

    public class InsulationIn
    {
        /// <summary>
        /// Each array is paired with a separate count field, and nothing here keeps a count equal
        /// to its array's length, so code that fills one must set the other.
        /// </summary>
        public int Lr_count;
        public InsulationInVolume[] Lr;

        public int Lrb_count;
        public InsulationInVolume[] Lrb;

        public int Ls_count;
        public InsulationInVolume[] Ls;

        public float RevRoomV;
        public float wallArea;

        public float[] reverb;
        public int point;

        public EnumInsulationFreSpectrumType type;
    }

    public class InsulationFreSpectrum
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
}
