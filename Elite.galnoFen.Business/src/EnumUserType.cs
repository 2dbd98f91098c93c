/*
 * User states: Trial is 0 and Normal is 1, following declaration order.
 */
namespace Elite.galnoFen.Business
{
    public enum EnumUserType
    {
        Trial, //试用过期用户
        Normal //已经全额付费用户
    }
}
