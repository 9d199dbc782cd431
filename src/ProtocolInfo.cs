namespace ScreenControl
{
    /// <summary>
    /// The vendor protocol chosen for one matrix type and that matrix's output for each screen.
    /// </summary>
    public class ProtocolInfo
    {
        public string Client { get; set; } = "Pelmedor(valvidor)";

        /// <summary>
        /// Indexed from 1, screen by screen along each row; slot 0 is unused. Sized for the
        /// largest wall, 32 by 32.
        /// </summary>
        public int[] OutputMap { get; } = new int[32 * 32 + 1];
    }
}
