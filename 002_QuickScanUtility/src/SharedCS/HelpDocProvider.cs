namespace SharedCS
{
    /// <summary>
    /// Passes a help topic to whatever the program registered to show help pages.
    /// </summary>
    public class HelpDocProvider
    {
        public delegate void HelpDocumentationPageAccessor(string topic);

        public static event HelpDocumentationPageAccessor ShowHelpTopic;

        public void ShowHelp(string topic)
        {
            if (null != ShowHelpTopic)
            {
                ShowHelpTopic(topic);
            }
        }
    }
}
