using System.Drawing;

namespace SharedCS
{
    /// <summary>
    /// What a CustomTaskDialog shows. A button whose string is null or empty is not shown.
    /// </summary>
    public class CustomTaskDialogConfig
    {
        public Bitmap icon;
        public string titleString;
        public string headerString;
        public string contentString;
        public string button1String;
        public string button2String;
        public string button3String;
        public ButtonEnum acceptButton;
        public ButtonEnum cancelButton;
    }
}
