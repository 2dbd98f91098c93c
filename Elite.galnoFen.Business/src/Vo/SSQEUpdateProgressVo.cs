/*
 * Empty class with no members, so an instance holds no data.
 */
namespace Elite.galnoFen.Business.Vo
{
    public class SSQEUpdateProgressVo
    {
    }
}
