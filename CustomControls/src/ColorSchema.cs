namespace CustomControls
{
    /// <summary>
    /// Background of a CustomPanel: Normal paints as a standard Panel, Transparent paints nothing,
    /// Gradient fills from BackColor to SecondColor.
    /// </summary>
    public enum ColorSchema
    {
        Normal,
        Transparent,
        Gradient
    }
}
