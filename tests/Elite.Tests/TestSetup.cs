using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms and the stand-in sound card are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elite.Tests
{
    static class FileDialogs
    {
        /// <summary>
        /// Mono's file dialog opens in the folder it last used, kept in ~/.mono/mwf_config. Once that
        /// folder is gone (a test's temporary folder, an earlier checkout) its Open button answers
        /// every file with a message box, so the tests that pick a file start it in the test folder.
        /// </summary>
        public static void StartInTestFolder()
        {
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?
                .GetMethod("SetValue", BindingFlags.Public | BindingFlags.Static)?
                .Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
        }
    }
}
