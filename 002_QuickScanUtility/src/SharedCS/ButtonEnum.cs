namespace SharedCS
{
    /// <summary>
    /// The buttons of a CustomTaskDialog, in the order they are shown.
    /// </summary>
    public enum ButtonEnum
    {
        Button1,
        Button2,
        Button3
    }
}
