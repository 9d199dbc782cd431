namespace ScreenControl
{
    /// <summary>
    /// The wall's size and the block of screens selected on it.
    /// </summary>
    public class SimpleScreen
    {
        public int RowNumber { get; set; } = 3;
        public int ColumnNumber { get; set; } = 4;

        /// <summary>
        /// Walls with more than 16 rows or columns use the frames that carry column and row in
        /// separate bytes; smaller walls pack them into the nibbles of one byte.
        /// </summary>
        public bool LargeScreen
        {
            get { return RowNumber > 16 || ColumnNumber > 16; }
        }

        //选中区域的起止列与行，从0开始
        public int SelectSC { get; set; }
        public int SelectSR { get; set; }
        public int SelectEC { get; set; }
        public int SelectER { get; set; }
    }
}
