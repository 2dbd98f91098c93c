namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// The listening-test question box: asks whether a measurement becomes the objective data of
    /// the evaluation. OK closes with DialogResult.OK.
    /// </summary>
    public class FormSSQEMessage : Forms.FormMessage
    {
        public FormSSQEMessage(string message, string detail) : base("信息提示", message + detail)
        {
        }
    }
}
