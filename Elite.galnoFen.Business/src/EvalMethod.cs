/*
 * Evaluation methods: Dual is 0 and SeriesCategory is 1, following declaration order.
 */
namespace Elite.galnoFen.Business
{
    public enum EvalMethod
    {
        Dual,//两两对比分析法
        SeriesCategory//序列分级对比法
    }
}
