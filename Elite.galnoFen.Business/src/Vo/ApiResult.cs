/*
 * Generic reply envelope: a Code value, a message text and a typed payload.
 */
namespace Elite.galnoFen.Business.Vo
{
    public class ApiResult<T>
    {
        public Code Code { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }
}
