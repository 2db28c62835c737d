namespace CustomControls
{
    /// <summary>
    /// Holder of the look settings of the home-panel tile buttons (CustomButton here, and the
    /// AdvButton.RoundButton2 tiles, which take the same values).
    /// </summary>
    public class emunType
    {
        /// <summary>Outline of a tile: Flat is a plain rectangle, Circle an ellipse, the others rounded.</summary>
        public enum Shape
        {
            Custom,
            Filter,
            Circle,
            RoundRect,
            FreeShape,
            Flat
        }

        /// <summary>Colours of a tile: Default follows BackColor, Blue tints it blue.</summary>
        public enum ColorSchema
        {
            Default,
            Blue
        }
    }
}
