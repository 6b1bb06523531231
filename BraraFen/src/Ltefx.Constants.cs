/*
 * Bit flags for frame drawing: inner style sits in bits 0–3, outer style in bits 4–7, each
 * isolated by its mask.
 */
namespace BraraFen
{
    public partial class Ltefx
    {
        public const int EFX_FRAME_INNER_INSET = 0;
        public const int EFX_FRAME_INNER_RAISED = 1;
        public const int EFX_FRAME_INNER_MASK = 15;
        public const int EFX_FRAME_OUTER_INSET = 0;
        /// <summary>
        /// Styles combine with OR, e.g. OUTER_RAISED | INNER_RAISED = 17.
        /// </summary>
        public const int EFX_FRAME_OUTER_RAISED = 16;
        public const int EFX_FRAME_OUTER_MASK = 240;
        public const int EFX_FRAME_ADJUST_RECT = 256;

        private Ltefx()
        {
        }
    }
}
