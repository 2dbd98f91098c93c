namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 测听人员设置数据类
    /// </summary>
    public class EvalManSetInfo
    {
        /// <summary>
        /// 测听人员
        /// </summary>
        public int TotalNumOfPeople = 0;

        /// <summary>
        /// 男
        /// </summary>
        public int NumOfMan = 0;

        /// <summary>
        /// 女
        /// </summary>
        public int NumOfWoman = 0;

        /// <summary>
        /// 测试员距墙
        /// </summary>
        public float WallSpace = 0;

        /// <summary>
        /// 距扬声器（电声系统）或演员（真声系统）
        /// </summary>
        public float SpeakerSpace = 0;
    }
}
