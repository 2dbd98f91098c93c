/*
 * Callback that receives the names of the configuration parameters that changed.
 */
namespace Elite.galnoFen.Business
{
    public delegate void DelegateConfigChange(string[] ParamNames);
}
