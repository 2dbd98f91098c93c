/*
 * Name, date and place of a new project, all kept as strings.
 */
namespace Elite.galnoFen.Business
{
    public class SSQENewProjectInfo
    {
        public string Name = string.Empty;
        public string Date = string.Empty;
        public string Place = string.Empty;
    }
}
