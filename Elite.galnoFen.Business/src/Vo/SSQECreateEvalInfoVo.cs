/*
 * InfoId is a public field here, not a property like the members of the other reply types.
 */
namespace Elite.galnoFen.Business.Vo
{
    public class SSQECreateEvalInfoVo
    {
        public int InfoId;
    }
}
