// Stand-in for the workbench host (ICSharpCode.SharpDevelop): the close guard of the workbench and
// the user options that 002's UcBindCaldebex reads.
using System;

namespace ICSharpCode.SharpDevelop
{
    public static class WorkBenchService
    {
        public static event EventHandler WorkBenchClosing;
        public static Func<object, bool> IsWorkBeanchClose;

        // Called by the host's main window when it is about to close; false cancels the close.
        public static bool RequestClose(object sender)
        {
            EventHandler closing = WorkBenchClosing;
            if (closing != null)
                closing(sender, EventArgs.Empty);
            Func<object, bool> guard = IsWorkBeanchClose;
            return guard == null || guard(sender);
        }
    }

    public class PersonUserInfo
    {
        public string UserRole = "";
        public string CaldebexId = "";
        public string Mac = "";
    }

    public static class PersonOptionService
    {
        public static PersonUserInfo UserInfo = new PersonUserInfo();
        public static string configDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }
}
