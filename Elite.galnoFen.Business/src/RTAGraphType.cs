namespace Elite.galnoFen.Business
{

    //条形图线形图显示类型
    public enum RTAGraphType
    {
        /// <summary>
        /// Both selects bar and line together.
        /// </summary>
        Bar, //柱状图
        Line, //曲线图
        Both //柱状图和曲线图
    }
}
