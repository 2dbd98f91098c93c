/*
 * Has a single file-format member, numbered 1 rather than the default 0.
 */
namespace Elite.galnoFen.Business
{
    public enum EnumFileType
    {
        emRTA = 1 //RTA数据文件格式
    }
}
