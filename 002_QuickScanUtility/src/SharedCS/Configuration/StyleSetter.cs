using System.Windows.Forms;

namespace SharedCS.Configuration
{
    /// <summary>
    /// Sets the program's look; it must run before the first window is made.
    /// </summary>
    public class StyleSetter
    {
        public StyleSetter()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
