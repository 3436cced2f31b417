namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Styles for MxButton.initStyle: the corner radius, then fill or line, then the colour.
    /// </summary>
    public enum ButtonType
    {
        /// <summary>Fully rounded, filled with them_main, white text.</summary>
        raduis32_fill,
        /// <summary>Fully rounded, filled with them_2, white text.</summary>
        raduis32_fill_them2,
        /// <summary>Fully rounded, white with a them_main edge and them_main text.</summary>
        raduis32_line_them,
        /// <summary>Corners of 4, filled with them_2, white text.</summary>
        raduis4_fill_them2,
        /// <summary>Corners of 4, white with a grey edge and dark text.</summary>
        raduis4_line_gray,
        /// <summary>Corners of 4, filled with green, white text.</summary>
        raduis4_fill_green,
        /// <summary>No background or edge, them_main text.</summary>
        transparent_them_font
    }
}
