namespace BraraFen
{
	public partial class Ltdlg  
	{
		/// <summary>
		/// Numbered keys for the effect dialog strings. Only the first member has an explicit
		/// value, and every later member is one more than the member before it, so the table runs
		/// from 824 up to DLG_STR_EFFECT_WIPE_END at 1442. Inserting, removing or reordering any
		/// member shifts the number of every member after it. Any label table or saved setting
		/// keyed by these numbers would then resolve to the wrong text. New entries keep existing
		/// numbers only if they go directly before DLG_STR_EFFECT_WIPE_END.
		/// </summary>
		public enum DIALOGSTRINGINDICES3
        {
			/// <summary>
			/// Base value of the whole table. Changing 824 moves all 618 entries together, because
			/// none of the later members sets its own value. The underlying type is the default
			/// int, which holds every value up to 1442.
			/// </summary>
			DLG_STR_EFFECTOPTIONSSTR = 824,
			/// <summary>
			/// The effect option labels run from this member at 825 to DLG_STR_EFFECTTRANSPARENTSTR
			/// at 832. That makes nine labels counting DLG_STR_EFFECTOPTIONSSTR.
			/// </summary>
			DLG_STR_EFFECTCATEGORYSTR, /** effect category */
			DLG_STR_EFFECTSTYLESTR, /** effect style */
			DLG_STR_EFFECTPREVIEWSTR,
			DLG_STR_EFFECTDELAYSTR,
			DLG_STR_EFFECTGRAINSTR,
			DLG_STR_EFFECTPASSESSTR,
			DLG_STR_EFFECTWANDSTR,
			/// <summary>
			/// Last option label, at 832. The effect class names start right after it at 833.
			/// </summary>
			DLG_STR_EFFECTTRANSPARENTSTR,
			
			/// <summary>
			/// One class name per effect family, from 833 (none) to 848 (ellipse). Sixteen classes
			/// in all.
			/// </summary>
			DLG_STR_EFFECT_NONE_CLASS, /** none */
			DLG_STR_EFFECT_WIPE_CLASS, /** wipe */
			/// <summary>
			/// The rectangle wipe class (835) and the circle wipe class (836) are separate numbers
			/// from the plain wipe class at 834. Their own option lists are the rectangle block
			/// (1406 to 1411) and the circle block (1412 to 1441) further down.
			/// </summary>
			DLG_STR_EFFECT_WIPE_RECTANGLE_CLASS, /** wipe */
			DLG_STR_EFFECT_WIPE_CIRCLE_CLASS, /** wipe */ 
			DLG_STR_EFFECT_PUSH_CLASS, /** push */
			DLG_STR_EFFECT_SLIDE_CLASS, /** slide */
			DLG_STR_EFFECT_ROLL_CLASS, /** roll */
			DLG_STR_EFFECT_ROTATE_CLASS, /** rotate */
			DLG_STR_EFFECT_ZOOM_CLASS, /** zoom */
			DLG_STR_EFFECT_DRIP_CLASS, /** drip */
			DLG_STR_EFFECT_BLIND_CLASS, /** blind */
			DLG_STR_EFFECT_RANDOM_CLASS, /** random */
			DLG_STR_EFFECT_CHECKERBOARD_CLASS, /** checkerboard */
			DLG_STR_EFFECT_BLOCKS_CLASS, /** blocks */
			/// <summary>
			/// Circle class at 847. It is a different entry from DLG_STR_EFFECT_WIPE_CIRCLE_CLASS
			/// at 836.
			/// </summary>
			DLG_STR_EFFECT_CIRCLE_CLASS, /** circle         wipe4 and push4 */
			DLG_STR_EFFECT_ELLIPSE_CLASS, /** ellipse        wipe and wipe2 */
			/// <summary>
			/// DLG_STR_EFFECT_NONE at 849 is a different number from DLG_STR_EFFECT_NONE_CLASS at
			/// 833. DLG_STR_EFFECT_NO_PICTURE follows at 850. The two "none" entries cannot stand
			/// in for each other.
			/// </summary>
			DLG_STR_EFFECT_NONE, /** none pictures displayed        */
			DLG_STR_EFFECT_NO_PICTURE, /** no pictures displayed     */
			
			
			/* bitmap wipe options strings */
			DLG_STR_EFFECT_WIPE_L_TO_R, /** wipe left to right */
			/// <summary>
			/// The single-direction wipes start one line above with DLG_STR_EFFECT_WIPE_L_TO_R at
			/// 851, so this member is 852. The eight straight and diagonal directions fill 851 to
			/// 858.
			/// </summary>
			DLG_STR_EFFECT_WIPE_R_TO_L, /** wipe right to left */
			DLG_STR_EFFECT_WIPE_T_TO_B, /** wipe top to bottom */
			DLG_STR_EFFECT_WIPE_B_TO_T, /** wipe bottom to top */
			/// <summary>
			/// The four diagonal directions are 855 to 858.
			/// </summary>
			DLG_STR_EFFECT_WIPE_LT_TO_RB, /** wipe left top to right bottom */
			DLG_STR_EFFECT_WIPE_LB_TO_RT, /** wipe left bottom to right top */
			DLG_STR_EFFECT_WIPE_RT_TO_LB, /** wipe right top to left bottom */
			DLG_STR_EFFECT_WIPE_RB_TO_LT, /** wipe right bottom to left top */
			/// <summary>
			/// The interleaved wipes fill 859 to 880, which is 22 entries. Four of them, at the end
			/// of the group, carry comments that wrap onto a second line.
			/// </summary>
			DLG_STR_EFFECT_WIPE_INTERH_L_TO_R_THEN_L_TO_R, /** wipe interleave horizontal left to right then left to right */
			DLG_STR_EFFECT_WIPE_INTERV_T_TO_B_THEN_T_TO_B, /** wipe interleave vertical top to bottom then top to bottom */
			DLG_STR_EFFECT_WIPE_INTERH_L_TO_R_THEN_R_TO_L, /** wipe interleave horizontal left to right then right to left */
			DLG_STR_EFFECT_WIPE_INTERV_T_TO_B_THEN_B_TO_T, /** wipe interleave vertical top to bottom then bottom to top */
			DLG_STR_EFFECT_WIPE_INTERV_L_TO_R_THEN_L_TO_R, /** wipe interleave vertical left to right then left to right */
			DLG_STR_EFFECT_WIPE_INTERV_R_TO_L_THEN_R_TO_L, /** wipe interleave vertical right to left then right to left */
			DLG_STR_EFFECT_WIPE_INTERH_T_TO_B_THEN_T_TO_B, /** wipe interleave horizontal top to bottom then top to bottom */
			DLG_STR_EFFECT_WIPE_INTERH_B_TO_T_THEN_B_TO_T, /** wipe interleave horizontal bottom to top then bottom to top */
			DLG_STR_EFFECT_WIPE_INTERV_L_TO_R_THEN_R_TO_L, /** wipe interleave vertical left to right then right to left */
			DLG_STR_EFFECT_WIPE_INTERV_R_TO_L_THEN_L_TO_R, /** wipe interleave vertical right to left then left to right */
			DLG_STR_EFFECT_WIPE_INTERH_T_TO_B_THEN_B_TO_T, /** wipe interleave horizontal top to bottom then bottom to top */
			DLG_STR_EFFECT_WIPE_INTERH_B_TO_T_THEN_T_TO_B, /** wipe interleave horizontal bottom to top then top to bottom */
			/// <summary>
			/// The "and" forms (two directions at once) start here at 871. The "then" forms above
			/// run 859 to 870.
			/// </summary>
			DLG_STR_EFFECT_WIPE_INTERH_L_TO_R_AND_R_TO_L, /** wipe interleave horizontal left to right and right to left */
			DLG_STR_EFFECT_WIPE_INTERV_T_TO_B_AND_B_TO_T, /** wipe interleave vertical top to bottom and bottom to top */
			DLG_STR_EFFECT_WIPE_INTERV_L_AND_R_TO_C, /** wipe interleave vertical left and right to center */
			DLG_STR_EFFECT_WIPE_INTERV_C_TO_L_AND_R, /** wipe interleave vertical center to left and right */
			DLG_STR_EFFECT_WIPE_INTERH_T_AND_B_TO_C, /** wipe interleave horizontal top and bottom to center */
			DLG_STR_EFFECT_WIPE_INTERH_C_TO_T_AND_B, /** wipe interleave horizontal centertotop and bottom */
			/// <summary>
			/// This member is 877, and its block comment wraps onto the next line. A line break
			/// inside a block comment adds no member. The three members after it are 878, 879 and
			/// 880.
			/// </summary>
			DLG_STR_EFFECT_WIPE_INTERV_L_AND_R_TO_C_THEN_C_TO_L_AND_R, /** wipe interleave vertical left and right to center then 
center to left and right */
			DLG_STR_EFFECT_WIPE_INTERV_C_TO_L_AND_R_THEN_L_AND_R_TO_C, /** wipe interleave vertical center to left and right then 
left and right to center */
			DLG_STR_EFFECT_WIPE_INTERH_T_AND_B_TO_C_THEN_C_TO_T_AND_B, /** wipe interleave horizontal top and bottom to center then 
center to top and bottom */
			DLG_STR_EFFECT_WIPE_INTERH_C_TO_T_AND_B_THEN_T_AND_B_TO_C, /** wipe interleave horizontal center to top and bottom then 
top and bottom to center */
			DLG_STR_EFFECT_WIPE2_LT_AND_RB_TO_C, /** wipe two left top and right top to center */
			/// <summary>
			/// The two-part wipes fill 881 to 890. DLG_STR_EFFECT_WIPE2_LT_AND_RB_TO_C on the line
			/// above is 881, so this member is 882.
			/// </summary>
			DLG_STR_EFFECT_WIPE2_LB_AND_RT_TO_C, /** wipe two left bottom and right top to center */
			DLG_STR_EFFECT_WIPE2_C_TO_LT_AND_RB, /** wipe two center to left top and right bottom */
			DLG_STR_EFFECT_WIPE2_C_TO_LB_AND_RT, /** wipe two center to left bottom and right top */
			DLG_STR_EFFECT_WIPE2_LB_AND_RB_TO_T, /** wipe two left bottom and right bottom to top */
			DLG_STR_EFFECT_WIPE2_LT_AND_RT_TO_B, /** wipe two left top and right top to bottom */
			DLG_STR_EFFECT_WIPE2_RT_AND_RB_TO_L, /** wipe two right top and right bottom to left */
			DLG_STR_EFFECT_WIPE2_LT_AND_LB_TO_R, /** wipe two left top and left bottom to right */
			/// <summary>
			/// 889. The last two-part wipe, DLG_STR_EFFECT_WIPE2_T_L_TO_R_AND_B_R_TO_L, is 890.
			/// </summary>
			DLG_STR_EFFECT_WIPE2_L_T_TO_B_AND_R_B_TO_T, /** wipe two left top to bottom and right hand bottom to top */
			DLG_STR_EFFECT_WIPE2_T_L_TO_R_AND_B_R_TO_L, /** wipe two top left to right and bottom right to left */
			/// <summary>
			/// The named four-part wipes are 891, 892 and 893. The generated four-part combinations
			/// begin directly after them.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_CORNERS_OUT, /** wipe four corner out */
			DLG_STR_EFFECT_WIPE4_C_TO_L_AND_R_THEN_T_AND_B, /** wipe four centertoLRthenTandB */
			DLG_STR_EFFECT_WIPE4_T_AND_B_THEN_L_AND_R_TO_C, /** wipe four TandBthenLRtoCentre */
			/// <summary>
			/// Four-part edge combinations, one member for each of the 4^4 = 256 choices of L, R,
			/// T, B. The last letter changes fastest. Value = 894 + 64a + 16b + 4c + d, with L=0,
			/// R=1, T=2, B=3. Example: DLG_STR_EFFECT_WIPE4_T_R_B_L = 894 + 128 + 16 + 12 + 0 =
			/// 1050.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_L_L_L_L, /** wipe  left left  left  left */
			/// <summary>
			/// The block contains every combination exactly once, including the repeated ones such
			/// as L_L_L_L. Dropping any single member renumbers all 255 that would follow it, and
			/// every block after it as well.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_L_L_L_R, /** wipe  left left  left  right */
			DLG_STR_EFFECT_WIPE4_L_L_L_T, /** wipe  left left  left  top */
			DLG_STR_EFFECT_WIPE4_L_L_L_B, /** wipe  left left  left  bottom */
			DLG_STR_EFFECT_WIPE4_L_L_R_L, /** wipe  left left  right left */
			DLG_STR_EFFECT_WIPE4_L_L_R_R, /** wipe  left left  right right */
			DLG_STR_EFFECT_WIPE4_L_L_R_T, /** wipe  left left  right top */
			DLG_STR_EFFECT_WIPE4_L_L_R_B, /** wipe  left left  right bottom */
			DLG_STR_EFFECT_WIPE4_L_L_T_L, /** wipe  left left  top  left */
			DLG_STR_EFFECT_WIPE4_L_L_T_R, /** wipe  left left  top  right */
			DLG_STR_EFFECT_WIPE4_L_L_T_T, /** wipe  left left  top  top */
			DLG_STR_EFFECT_WIPE4_L_L_T_B, /** wipe  left left  top  bottom */
			DLG_STR_EFFECT_WIPE4_L_L_B_L, /** wipe  left left  bottom left */
			DLG_STR_EFFECT_WIPE4_L_L_B_R, /** wipe  left left  bottom right */
			DLG_STR_EFFECT_WIPE4_L_L_B_T, /** wipe  left left  bottom top */
			DLG_STR_EFFECT_WIPE4_L_L_B_B, /** wipe  left left  bottom bottom */
			/// <summary>
			/// The second letter steps to R here at 910. Each change of the second letter moves the
			/// value by 16.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_L_R_L_L, /** wipe  left right left  left */
			DLG_STR_EFFECT_WIPE4_L_R_L_R, /** wipe  left right left  right */
			DLG_STR_EFFECT_WIPE4_L_R_L_T, /** wipe  left right left  top */
			DLG_STR_EFFECT_WIPE4_L_R_L_B, /** wipe  left right left  bottom */
			DLG_STR_EFFECT_WIPE4_L_R_R_L, /** wipe  left right right  left */
			DLG_STR_EFFECT_WIPE4_L_R_R_R, /** wipe  left right right  right */
			DLG_STR_EFFECT_WIPE4_L_R_R_T, /** wipe  left right right  top */
			DLG_STR_EFFECT_WIPE4_L_R_R_B, /** wipe  left right right  bottom */
			DLG_STR_EFFECT_WIPE4_L_R_T_L, /** wipe  left right top  left */
			DLG_STR_EFFECT_WIPE4_L_R_T_R, /** wipe  left right top  right */
			DLG_STR_EFFECT_WIPE4_L_R_T_T, /** wipe  left right top  top */
			DLG_STR_EFFECT_WIPE4_L_R_T_B, /** wipe  left right top  bottom */
			DLG_STR_EFFECT_WIPE4_L_R_B_L, /** wipe  left right bottom left */
			DLG_STR_EFFECT_WIPE4_L_R_B_R, /** wipe  left right bottom right */
			DLG_STR_EFFECT_WIPE4_L_R_B_T, /** wipe  left right bottom top */
			DLG_STR_EFFECT_WIPE4_L_R_B_B, /** wipe  left right bottom bottom */
			/// <summary>
			/// The second letter T starts at 926 and B at 942. Both are still inside the L group.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_L_T_L_L, /** wipe  left top    left  left */
			DLG_STR_EFFECT_WIPE4_L_T_L_R, /** wipe  left top    left  right */
			DLG_STR_EFFECT_WIPE4_L_T_L_T, /** wipe  left top    left  top */
			DLG_STR_EFFECT_WIPE4_L_T_L_B, /** wipe  left top    left  bottom */
			DLG_STR_EFFECT_WIPE4_L_T_R_L, /** wipe  left top    right left */
			DLG_STR_EFFECT_WIPE4_L_T_R_R, /** wipe  left top    right right */
			DLG_STR_EFFECT_WIPE4_L_T_R_T, /** wipe  left top    right top */
			DLG_STR_EFFECT_WIPE4_L_T_R_B, /** wipe  left top    right bottom */
			DLG_STR_EFFECT_WIPE4_L_T_T_L, /** wipe  left top    top  left */
			DLG_STR_EFFECT_WIPE4_L_T_T_R, /** wipe  left top    top  right */
			DLG_STR_EFFECT_WIPE4_L_T_T_T, /** wipe  left top    top  top */
			DLG_STR_EFFECT_WIPE4_L_T_T_B, /** wipe  left top    top  bottom */
			DLG_STR_EFFECT_WIPE4_L_T_B_L, /** wipe  left top    bottom left */
			DLG_STR_EFFECT_WIPE4_L_T_B_R, /** wipe  left top    bottom right */
			DLG_STR_EFFECT_WIPE4_L_T_B_T, /** wipe  left top    bottom top */
			DLG_STR_EFFECT_WIPE4_L_T_B_B, /** wipe  left top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_L_B_L_L, /** wipe  left bottom left  left */
			DLG_STR_EFFECT_WIPE4_L_B_L_R, /** wipe  left bottom left  right */
			DLG_STR_EFFECT_WIPE4_L_B_L_T, /** wipe  left bottom left  top */
			DLG_STR_EFFECT_WIPE4_L_B_L_B, /** wipe  left bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_L_B_R_L, /** wipe  left bottom right left */
			DLG_STR_EFFECT_WIPE4_L_B_R_R, /** wipe  left bottom right right */
			DLG_STR_EFFECT_WIPE4_L_B_R_T, /** wipe  left bottom right top */
			DLG_STR_EFFECT_WIPE4_L_B_R_B, /** wipe  left bottom right bottom */
			DLG_STR_EFFECT_WIPE4_L_B_T_L, /** wipe  left bottom top  left */
			DLG_STR_EFFECT_WIPE4_L_B_T_R, /** wipe  left bottom top  right */
			DLG_STR_EFFECT_WIPE4_L_B_T_T, /** wipe  left bottom top  top */
			DLG_STR_EFFECT_WIPE4_L_B_T_B, /** wipe  left bottom top  bottom */
			DLG_STR_EFFECT_WIPE4_L_B_B_L, /** wipe  left bottom bottom left */
			DLG_STR_EFFECT_WIPE4_L_B_B_R, /** wipe  left bottom bottom right */
			DLG_STR_EFFECT_WIPE4_L_B_B_T, /** wipe  left bottom bottom top */
			DLG_STR_EFFECT_WIPE4_L_B_B_B, /** wipe  left bottom bottom bottom */
			/// <summary>
			/// The R group begins at 958 = 894 + 64 and runs to 1021.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_R_L_L_L, /** wipe  right left  left left */
			DLG_STR_EFFECT_WIPE4_R_L_L_R, /** wipe  right left  left right */
			DLG_STR_EFFECT_WIPE4_R_L_L_T, /** wipe  right left  left top */
			DLG_STR_EFFECT_WIPE4_R_L_L_B, /** wipe  right left  left bottom */
			DLG_STR_EFFECT_WIPE4_R_L_R_L, /** wipe  right left  right left */
			DLG_STR_EFFECT_WIPE4_R_L_R_R, /** wipe  right left  right right */
			DLG_STR_EFFECT_WIPE4_R_L_R_T, /** wipe  right left  right top */
			DLG_STR_EFFECT_WIPE4_R_L_R_B, /** wipe  right left  right bottom */
			DLG_STR_EFFECT_WIPE4_R_L_T_L, /** wipe  right left  top  left */
			DLG_STR_EFFECT_WIPE4_R_L_T_R, /** wipe  right left  top  right */
			DLG_STR_EFFECT_WIPE4_R_L_T_T, /** wipe  right left  top  top */
			DLG_STR_EFFECT_WIPE4_R_L_T_B, /** wipe  right left  top  bottom */
			DLG_STR_EFFECT_WIPE4_R_L_B_L, /** wipe  right left  bottom left */
			DLG_STR_EFFECT_WIPE4_R_L_B_R, /** wipe  right left  bottom right */
			DLG_STR_EFFECT_WIPE4_R_L_B_T, /** wipe  right left  bottom top */
			DLG_STR_EFFECT_WIPE4_R_L_B_B, /** wipe  right left  bottom bottom */
			/// <summary>
			/// The R_R sub-group spans 974 to 989.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_R_R_L_L, /** wipe  right right left  left */
			DLG_STR_EFFECT_WIPE4_R_R_L_R, /** wipe  right right left  right */
			DLG_STR_EFFECT_WIPE4_R_R_L_T, /** wipe  right right left  top */
			DLG_STR_EFFECT_WIPE4_R_R_L_B, /** wipe  right right left  bottom */
			DLG_STR_EFFECT_WIPE4_R_R_R_L, /** wipe  right right right  left */
			DLG_STR_EFFECT_WIPE4_R_R_R_R, /** wipe  right right right  right */
			DLG_STR_EFFECT_WIPE4_R_R_R_T, /** wipe  right right right  top */
			DLG_STR_EFFECT_WIPE4_R_R_R_B, /** wipe  right right right  bottom */
			DLG_STR_EFFECT_WIPE4_R_R_T_L, /** wipe  right right top  left */
			DLG_STR_EFFECT_WIPE4_R_R_T_R, /** wipe  right right top  right */
			DLG_STR_EFFECT_WIPE4_R_R_T_T, /** wipe  right right top  top */
			DLG_STR_EFFECT_WIPE4_R_R_T_B, /** wipe  right right top  bottom */
			DLG_STR_EFFECT_WIPE4_R_R_B_L, /** wipe  right right bottom left */
			DLG_STR_EFFECT_WIPE4_R_R_B_R, /** wipe  right right bottom right */
			DLG_STR_EFFECT_WIPE4_R_R_B_T, /** wipe  right right bottom top */
			DLG_STR_EFFECT_WIPE4_R_R_B_B, /** wipe  right right bottom bottom */
			DLG_STR_EFFECT_WIPE4_R_T_L_L, /** wipe  right top    left  left */
			DLG_STR_EFFECT_WIPE4_R_T_L_R, /** wipe  right top    left  right */
			DLG_STR_EFFECT_WIPE4_R_T_L_T, /** wipe  right top    left  top */
			DLG_STR_EFFECT_WIPE4_R_T_L_B, /** wipe  right top    left  bottom */
			DLG_STR_EFFECT_WIPE4_R_T_R_L, /** wipe  right top    right left */
			DLG_STR_EFFECT_WIPE4_R_T_R_R, /** wipe  right top    right right */
			DLG_STR_EFFECT_WIPE4_R_T_R_T, /** wipe  right top    right top */
			DLG_STR_EFFECT_WIPE4_R_T_R_B, /** wipe  right top    right bottom */
			DLG_STR_EFFECT_WIPE4_R_T_T_L, /** wipe  right top    top  left */
			DLG_STR_EFFECT_WIPE4_R_T_T_R, /** wipe  right top    top  right */
			DLG_STR_EFFECT_WIPE4_R_T_T_T, /** wipe  right top    top  top */
			DLG_STR_EFFECT_WIPE4_R_T_T_B, /** wipe  right top    top  bottom */
			DLG_STR_EFFECT_WIPE4_R_T_B_L, /** wipe  right top    bottom left */
			DLG_STR_EFFECT_WIPE4_R_T_B_R, /** wipe  right top    bottom right */
			DLG_STR_EFFECT_WIPE4_R_T_B_T, /** wipe  right top    bottom top */
			DLG_STR_EFFECT_WIPE4_R_T_B_B, /** wipe  right top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_R_B_L_L, /** wipe  right bottom left  left */
			DLG_STR_EFFECT_WIPE4_R_B_L_R, /** wipe  right bottom left  right */
			DLG_STR_EFFECT_WIPE4_R_B_L_T, /** wipe  right bottom left  top */
			DLG_STR_EFFECT_WIPE4_R_B_L_B, /** wipe  right bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_R_B_R_L, /** wipe  right bottom right left */
			DLG_STR_EFFECT_WIPE4_R_B_R_R, /** wipe  right bottom right right */
			DLG_STR_EFFECT_WIPE4_R_B_R_T, /** wipe  right bottom right top */
			DLG_STR_EFFECT_WIPE4_R_B_R_B, /** wipe  right bottom right bottom */
			DLG_STR_EFFECT_WIPE4_R_B_T_L, /** wipe  right bottom top  left */
			DLG_STR_EFFECT_WIPE4_R_B_T_R, /** wipe  right bottom top  right */
			DLG_STR_EFFECT_WIPE4_R_B_T_T, /** wipe  right bottom top  top */
			DLG_STR_EFFECT_WIPE4_R_B_T_B, /** wipe  right bottom top  bottom */
			DLG_STR_EFFECT_WIPE4_R_B_B_L, /** wipe  right bottom bottom left */
			DLG_STR_EFFECT_WIPE4_R_B_B_R, /** wipe  right bottom bottom right */
			DLG_STR_EFFECT_WIPE4_R_B_B_T, /** wipe  right bottom bottom top */
			DLG_STR_EFFECT_WIPE4_R_B_B_B, /** wipe  right bottom bottom bottom */
			/// <summary>
			/// The T group begins at 1022 = 894 + 128 and runs to 1085.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_T_L_L_L, /** wipe  top    left left left */
			DLG_STR_EFFECT_WIPE4_T_L_L_R, /** wipe  top    left left right */
			DLG_STR_EFFECT_WIPE4_T_L_L_T, /** wipe  top    left left top */
			DLG_STR_EFFECT_WIPE4_T_L_L_B, /** wipe  top    left left bottom */
			DLG_STR_EFFECT_WIPE4_T_L_R_L, /** wipe  top    left right left */
			DLG_STR_EFFECT_WIPE4_T_L_R_R, /** wipe  top    left right right */
			DLG_STR_EFFECT_WIPE4_T_L_R_T, /** wipe  top    left right top */
			DLG_STR_EFFECT_WIPE4_T_L_R_B, /** wipe  top    left right bottom */
			DLG_STR_EFFECT_WIPE4_T_L_T_L, /** wipe  top    left top   left */
			DLG_STR_EFFECT_WIPE4_T_L_T_R, /** wipe  top    left top   right */
			DLG_STR_EFFECT_WIPE4_T_L_T_T, /** wipe  top    left top   top */
			DLG_STR_EFFECT_WIPE4_T_L_T_B, /** wipe  top    left top   bottom */
			DLG_STR_EFFECT_WIPE4_T_L_B_L, /** wipe  top    left bottom left */
			DLG_STR_EFFECT_WIPE4_T_L_B_R, /** wipe  top    left bottom right */
			DLG_STR_EFFECT_WIPE4_T_L_B_T, /** wipe  top    left bottom top */
			DLG_STR_EFFECT_WIPE4_T_L_B_B, /** wipe  top    left bottom bottom */
			DLG_STR_EFFECT_WIPE4_T_R_L_L, /** wipe  top    right left  left */
			DLG_STR_EFFECT_WIPE4_T_R_L_R, /** wipe  top    right left  right */
			DLG_STR_EFFECT_WIPE4_T_R_L_T, /** wipe  top    right left  top */
			DLG_STR_EFFECT_WIPE4_T_R_L_B, /** wipe  top    right left  bottom */
			DLG_STR_EFFECT_WIPE4_T_R_R_L, /** wipe  top    right right left */
			DLG_STR_EFFECT_WIPE4_T_R_R_R, /** wipe  top    right right right */
			DLG_STR_EFFECT_WIPE4_T_R_R_T, /** wipe  top    right right top */
			DLG_STR_EFFECT_WIPE4_T_R_R_B, /** wipe  top    right right bottom */
			DLG_STR_EFFECT_WIPE4_T_R_T_L, /** wipe  top    right top  left */
			DLG_STR_EFFECT_WIPE4_T_R_T_R, /** wipe  top    right top  right */
			DLG_STR_EFFECT_WIPE4_T_R_T_T, /** wipe  top    right top  top */
			DLG_STR_EFFECT_WIPE4_T_R_T_B, /** wipe  top    right top  bottom */
			DLG_STR_EFFECT_WIPE4_T_R_B_L, /** wipe  top    right bottom left */
			DLG_STR_EFFECT_WIPE4_T_R_B_R, /** wipe  top    right bottom right */
			DLG_STR_EFFECT_WIPE4_T_R_B_T, /** wipe  top    right bottom top */
			DLG_STR_EFFECT_WIPE4_T_R_B_B, /** wipe  top    right bottom bottom */
			/// <summary>
			/// The T_T sub-group spans 1054 to 1069.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_T_T_L_L, /** wipe  top    top   left  left */
			DLG_STR_EFFECT_WIPE4_T_T_L_R, /** wipe  top    top   left  right */
			DLG_STR_EFFECT_WIPE4_T_T_L_T, /** wipe  top    top   left  top */
			DLG_STR_EFFECT_WIPE4_T_T_L_B, /** wipe  top    top   left  bottom */
			DLG_STR_EFFECT_WIPE4_T_T_R_L, /** wipe  top    top   right left */
			DLG_STR_EFFECT_WIPE4_T_T_R_R, /** wipe  top    top   right right */
			DLG_STR_EFFECT_WIPE4_T_T_R_T, /** wipe  top    top   right top */
			DLG_STR_EFFECT_WIPE4_T_T_R_B, /** wipe  top    top   right bottom */
			DLG_STR_EFFECT_WIPE4_T_T_T_L, /** wipe  top    top   top  left */
			DLG_STR_EFFECT_WIPE4_T_T_T_R, /** wipe  top    top   top  right */
			DLG_STR_EFFECT_WIPE4_T_T_T_T, /** wipe  top    top   top  top */
			DLG_STR_EFFECT_WIPE4_T_T_T_B, /** wipe  top    top   top  bottom */
			DLG_STR_EFFECT_WIPE4_T_T_B_L, /** wipe  top    top   bottom left */
			DLG_STR_EFFECT_WIPE4_T_T_B_R, /** wipe  top    top   bottom right */
			DLG_STR_EFFECT_WIPE4_T_T_B_T, /** wipe  top    top   bottom top */
			DLG_STR_EFFECT_WIPE4_T_T_B_B, /** wipe  top    top   bottom bottom */
			DLG_STR_EFFECT_WIPE4_T_B_L_L, /** wipe  top    bottom left  left */
			DLG_STR_EFFECT_WIPE4_T_B_L_R, /** wipe  top    bottom left  right */
			DLG_STR_EFFECT_WIPE4_T_B_L_T, /** wipe  top    bottom left  top */
			DLG_STR_EFFECT_WIPE4_T_B_L_B, /** wipe  top    bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_T_B_R_L, /** wipe  top    bottom right left */
			DLG_STR_EFFECT_WIPE4_T_B_R_R, /** wipe  top    bottom right right */
			DLG_STR_EFFECT_WIPE4_T_B_R_T, /** wipe  top    bottom right top */
			DLG_STR_EFFECT_WIPE4_T_B_R_B, /** wipe  top    bottom right bottom */
			DLG_STR_EFFECT_WIPE4_T_B_T_L, /** wipe  top    bottom top  left */
			DLG_STR_EFFECT_WIPE4_T_B_T_R, /** wipe  top    bottom top  right */
			DLG_STR_EFFECT_WIPE4_T_B_T_T, /** wipe  top    bottom top  top */
			DLG_STR_EFFECT_WIPE4_T_B_T_B, /** wipe  top    bottom top  bottom */
			DLG_STR_EFFECT_WIPE4_T_B_B_L, /** wipe  top    bottom bottom left */
			DLG_STR_EFFECT_WIPE4_T_B_B_R, /** wipe  top    bottom bottom right */
			DLG_STR_EFFECT_WIPE4_T_B_B_T, /** wipe  top    bottom bottom top */
			DLG_STR_EFFECT_WIPE4_T_B_B_B, /** wipe  top    bottom bottom bottom */
			/// <summary>
			/// The B group begins at 1086 = 894 + 192 and runs to 1149.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_B_L_L_L, /** wipe  bottom left left left */
			DLG_STR_EFFECT_WIPE4_B_L_L_R, /** wipe  bottom left left right */
			DLG_STR_EFFECT_WIPE4_B_L_L_T, /** wipe  bottom left left top */
			DLG_STR_EFFECT_WIPE4_B_L_L_B, /** wipe  bottom left left bottom */
			DLG_STR_EFFECT_WIPE4_B_L_R_L, /** wipe  bottom left right left */
			DLG_STR_EFFECT_WIPE4_B_L_R_R, /** wipe  bottom left right right */
			DLG_STR_EFFECT_WIPE4_B_L_R_T, /** wipe  bottom left right top */
			DLG_STR_EFFECT_WIPE4_B_L_R_B, /** wipe  bottom left right bottom */
			DLG_STR_EFFECT_WIPE4_B_L_T_L, /** wipe  bottom left top  left */
			DLG_STR_EFFECT_WIPE4_B_L_T_R, /** wipe  bottom left top  right */
			DLG_STR_EFFECT_WIPE4_B_L_T_T, /** wipe  bottom left top  top */
			DLG_STR_EFFECT_WIPE4_B_L_T_B, /** wipe  bottom left top  bottom */
			DLG_STR_EFFECT_WIPE4_B_L_B_L, /** wipe  bottom left bottom left */
			DLG_STR_EFFECT_WIPE4_B_L_B_R, /** wipe  bottom left bottom right */
			DLG_STR_EFFECT_WIPE4_B_L_B_T, /** wipe  bottom left bottom top */
			DLG_STR_EFFECT_WIPE4_B_L_B_B, /** wipe  bottom left bottom bottom */
			DLG_STR_EFFECT_WIPE4_B_R_L_L, /** wipe  bottom right left left */
			DLG_STR_EFFECT_WIPE4_B_R_L_R, /** wipe  bottom right left right */
			DLG_STR_EFFECT_WIPE4_B_R_L_T, /** wipe  bottom right left top */
			DLG_STR_EFFECT_WIPE4_B_R_L_B, /** wipe  bottom right left bottom */
			DLG_STR_EFFECT_WIPE4_B_R_R_L, /** wipe  bottom right right left */
			DLG_STR_EFFECT_WIPE4_B_R_R_R, /** wipe  bottom right right right */
			DLG_STR_EFFECT_WIPE4_B_R_R_T, /** wipe  bottom right right top */
			DLG_STR_EFFECT_WIPE4_B_R_R_B, /** wipe  bottom right right bottom */
			DLG_STR_EFFECT_WIPE4_B_R_T_L, /** wipe  bottom right top  left */
			DLG_STR_EFFECT_WIPE4_B_R_T_R, /** wipe  bottom right top  right */
			DLG_STR_EFFECT_WIPE4_B_R_T_T, /** wipe  bottom right top  top */
			DLG_STR_EFFECT_WIPE4_B_R_T_B, /** wipe  bottom right top  bottom */
			DLG_STR_EFFECT_WIPE4_B_R_B_L, /** wipe  bottom right bottom left */
			DLG_STR_EFFECT_WIPE4_B_R_B_R, /** wipe  bottom right bottom right */
			DLG_STR_EFFECT_WIPE4_B_R_B_T, /** wipe  bottom right bottom top */
			DLG_STR_EFFECT_WIPE4_B_R_B_B, /** wipe  bottom right bottom bottom */
			DLG_STR_EFFECT_WIPE4_B_T_L_L, /** wipe  bottom top  left  left */
			DLG_STR_EFFECT_WIPE4_B_T_L_R, /** wipe  bottom top  left  right */
			DLG_STR_EFFECT_WIPE4_B_T_L_T, /** wipe  bottom top  left  top */
			DLG_STR_EFFECT_WIPE4_B_T_L_B, /** wipe  bottom top  left  bottom */
			DLG_STR_EFFECT_WIPE4_B_T_R_L, /** wipe  bottom top  right left */
			DLG_STR_EFFECT_WIPE4_B_T_R_R, /** wipe  bottom top  right right */
			DLG_STR_EFFECT_WIPE4_B_T_R_T, /** wipe  bottom top  right top */
			DLG_STR_EFFECT_WIPE4_B_T_R_B, /** wipe  bottom top  right bottom */
			DLG_STR_EFFECT_WIPE4_B_T_T_L, /** wipe  bottom top  top  left */
			DLG_STR_EFFECT_WIPE4_B_T_T_R, /** wipe  bottom top  top  right */
			DLG_STR_EFFECT_WIPE4_B_T_T_T, /** wipe  bottom top  top  top */
			DLG_STR_EFFECT_WIPE4_B_T_T_B, /** wipe  bottom top  top  bottom */
			DLG_STR_EFFECT_WIPE4_B_T_B_L, /** wipe  bottom top  bottom left */
			DLG_STR_EFFECT_WIPE4_B_T_B_R, /** wipe  bottom top  bottom right */
			DLG_STR_EFFECT_WIPE4_B_T_B_T, /** wipe  bottom top  bottom top */
			DLG_STR_EFFECT_WIPE4_B_T_B_B, /** wipe  bottom top  bottom bottom */
			DLG_STR_EFFECT_WIPE4_B_B_L_L, /** wipe  bottom bottom left  left */
			DLG_STR_EFFECT_WIPE4_B_B_L_R, /** wipe  bottom bottom left  right */
			DLG_STR_EFFECT_WIPE4_B_B_L_T, /** wipe  bottom bottom left  top */
			DLG_STR_EFFECT_WIPE4_B_B_L_B, /** wipe  bottom bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_B_B_R_L, /** wipe  bottom bottom right left */
			DLG_STR_EFFECT_WIPE4_B_B_R_R, /** wipe  bottom bottom right right */
			DLG_STR_EFFECT_WIPE4_B_B_R_T, /** wipe  bottom bottom right top */
			DLG_STR_EFFECT_WIPE4_B_B_R_B, /** wipe  bottom bottom right bottom */
			DLG_STR_EFFECT_WIPE4_B_B_T_L, /** wipe  bottom bottom top  left */
			DLG_STR_EFFECT_WIPE4_B_B_T_R, /** wipe  bottom bottom top  right */
			DLG_STR_EFFECT_WIPE4_B_B_T_T, /** wipe  bottom bottom top  top */
			DLG_STR_EFFECT_WIPE4_B_B_T_B, /** wipe  bottom bottom top  bottom */
			DLG_STR_EFFECT_WIPE4_B_B_B_L, /** wipe  bottom bottom bottom left */
			DLG_STR_EFFECT_WIPE4_B_B_B_R, /** wipe  bottom bottom bottom right */
			DLG_STR_EFFECT_WIPE4_B_B_B_T, /** wipe  bottom bottom bottom top */
			/// <summary>
			/// Last edge combination, at 1149. The names give its position in the pattern. The next
			/// member starts the corner block at 1150.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_B_B_B_B, /** wipe  right bottom bottom bottom */
			/// <summary>
			/// Four-part corner combinations, again one member for each of 4^4 = 256 choices. The
			/// corner order is LT, LB, RT, RB, so both left corners come before the right ones.
			/// This differs from the L, R, T, B order of the edge block. Value = 1150 + 64a + 16b +
			/// 4c + d, with LT=0, LB=1, RT=2, RB=3. Example: DLG_STR_EFFECT_WIPE4_RT_LB_RB_LT =
			/// 1150 + 128 + 16 + 12 + 0 = 1306.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_LT_LT_LT, /** wipe  left top left  top    left  top */
			/// <summary>
			/// Within each run of four, the last corner steps LT, LB, RT, RB. The value steps by 1
			/// each time, here from 1150 to 1153.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_LT_LT_LB, /** wipe  left top left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_LT_LT_RT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LT_LT_RB, /** wipe  left top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_LT_LT_LB_LT, /** wipe  left top left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_LT_LT_LB_LB, /** wipe  left top left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_LT_LB_RT, /** wipe  left top left  bottom right top */
			DLG_STR_EFFECT_WIPE4_LT_LT_LB_RB, /** wipe  left top left  bottom right bottom */
			/// <summary>
			/// The third corner moves to RT at 1158 = 1150 + 8. Each change of the third corner
			/// moves the value by 4.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_LT_RT_LT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LT_RT_LB, /** wipe  left top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LT_LT_RT_RT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LT_RT_RB, /** wipe  left top left  right top right bottom */
			DLG_STR_EFFECT_WIPE4_LT_LT_RB_LT, /** wipe  left top left  bottom right left */
			DLG_STR_EFFECT_WIPE4_LT_LT_RB_LB, /** wipe  left top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LT_LT_RB_RT, /** wipe  left top left  right  bottom top */
			DLG_STR_EFFECT_WIPE4_LT_LT_RB_RB, /** wipe  left top left  right  bottom bottom */
			/// <summary>
			/// The second corner LB starts at 1166 = 1150 + 16.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_LB_LT_LT, /** wipe  left top left  top    left  top */
			DLG_STR_EFFECT_WIPE4_LT_LB_LT_LB, /** wipe  left top left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_LB_LT_RT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LB_LT_RB, /** wipe  left top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_LT_LB_LB_LT, /** wipe  left top left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_LT_LB_LB_LB, /** wipe  left top left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_LB_LB_RT, /** wipe  left top left  bottom right top */
			DLG_STR_EFFECT_WIPE4_LT_LB_LB_RB, /** wipe  left top left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_LT_LB_RT_LT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LB_RT_LB, /** wipe  left top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LT_LB_RT_RT, /** wipe  left top left  top    right top */
			DLG_STR_EFFECT_WIPE4_LT_LB_RT_RB, /** wipe  left top left  right top right bottom */
			DLG_STR_EFFECT_WIPE4_LT_LB_RB_LT, /** wipe  left top left  bottom right left */
			DLG_STR_EFFECT_WIPE4_LT_LB_RB_LB, /** wipe  left top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LT_LB_RB_RT, /** wipe  left top left  right  bottom top */
			DLG_STR_EFFECT_WIPE4_LT_LB_RB_RB, /** wipe  left top left  right  bottom bottom */
			/// <summary>
			/// The second corner RT starts at 1182 = 1150 + 32.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_RT_LT_LT, /** wipe  left top right top    left  top */
			DLG_STR_EFFECT_WIPE4_LT_RT_LT_LB, /** wipe  left top right top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_LT_RT, /** wipe  left top right top    right top */
			DLG_STR_EFFECT_WIPE4_LT_RT_LT_RB, /** wipe  left top right top    right bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_LB_LT, /** wipe  left top right top    bottom left */
			DLG_STR_EFFECT_WIPE4_LT_RT_LB_LB, /** wipe  left top right top    bottom left */
			DLG_STR_EFFECT_WIPE4_LT_RT_LB_RT, /** wipe  left top right top    bottom top */
			DLG_STR_EFFECT_WIPE4_LT_RT_LB_RB, /** wipe  left top right top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_RT_LT, /** wipe  left top right top    top left */
			DLG_STR_EFFECT_WIPE4_LT_RT_RT_LB, /** wipe  left top right top    top bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_RT_RT, /** wipe  left top right top    top top */
			DLG_STR_EFFECT_WIPE4_LT_RT_RT_RB, /** wipe  left top right top    top bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_RB_LT, /** wipe  left top rigth top    bottom left */
			DLG_STR_EFFECT_WIPE4_LT_RT_RB_LB, /** wipe  left top rog   ttop    bottom bottom */
			DLG_STR_EFFECT_WIPE4_LT_RT_RB_RT, /** wipe  left top rig   ttop    bottom top */
			DLG_STR_EFFECT_WIPE4_LT_RT_RB_RB, /** wipe  left top ri    otttop    bottom bottom */
			/// <summary>
			/// The second corner RB starts at 1198 = 1150 + 48. This is the last sub-group of the
			/// LT group, which ends at 1213.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_RB_LT_LT, /** wipe  left top left  bottom top    left  top */
			DLG_STR_EFFECT_WIPE4_LT_RB_LT_LB, /** wipe  left top left  bottom top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_LT_RT, /** wipe  left top left  bottom top    right top */
			DLG_STR_EFFECT_WIPE4_LT_RB_LT_RB, /** wipe  left top left  bottom top    right bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_LB_LT, /** wipe  left top left  bottom unchanging  left  top */
			DLG_STR_EFFECT_WIPE4_LT_RB_LB_LB, /** wipe  left top left  bottom unchanging  left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_LB_RT, /** wipe  left top left  bottom unchanging  right top */
			DLG_STR_EFFECT_WIPE4_LT_RB_LB_RB, /** wipe  left top left  bottom unchanging  right bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_RT_LT, /** wipe  left top left  bottom top    left  top */
			DLG_STR_EFFECT_WIPE4_LT_RB_RT_LB, /** wipe  left top left  bottom right  left  bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_RT_RT, /** wipe  left top left  bottom top    right top */
			DLG_STR_EFFECT_WIPE4_LT_RB_RT_RB, /** wipe  left top left  bottom top    right bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_RB_LT, /** wipe  left top left  bottom right left top */
			DLG_STR_EFFECT_WIPE4_LT_RB_RB_LB, /** wipe  left top left  bottom right left bottom */
			DLG_STR_EFFECT_WIPE4_LT_RB_RB_RT, /** wipe  left top left  bottom right top */
			/// <summary>
			/// End of the LT group at 1213. The blank line that follows only separates groups of 64
			/// and adds no member.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LT_RB_RB_RB, /** wipe  left top left  bottom right bottem */
			
			/// <summary>
			/// The LB group begins at 1214 = 1150 + 64 and runs to 1277.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LB_LT_LT_LT, /** wipe  left bottom left  top    left  top */
			DLG_STR_EFFECT_WIPE4_LB_LT_LT_LB, /** wipe  left bottom left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_LT_LT_RT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LT_LT_RB, /** wipe  left bottom left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_LB_LT_LB_LT, /** wipe  left bottom left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_LT_LB_LB, /** wipe  left bottom left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_LT_LB_RT, /** wipe  left bottom left  bottom right top */
			DLG_STR_EFFECT_WIPE4_LB_LT_LB_RB, /** wipe  left bottom left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_LB_LT_RT_LT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LT_RT_LB, /** wipe  left bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LB_LT_RT_RT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LT_RT_RB, /** wipe  left bottom left  right top right bottom */
			DLG_STR_EFFECT_WIPE4_LB_LT_RB_LT, /** wipe  left bottom left  bottom right left */
			DLG_STR_EFFECT_WIPE4_LB_LT_RB_LB, /** wipe  left bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LB_LT_RB_RT, /** wipe  left bottom left  right  bottom top */
			DLG_STR_EFFECT_WIPE4_LB_LT_RB_RB, /** wipe  left bottom left  right  bottom bottom */
			/// <summary>
			/// The LB_LB sub-group spans 1230 to 1245.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LB_LB_LT_LT, /** wipe  left bottom left  top    left  top */
			DLG_STR_EFFECT_WIPE4_LB_LB_LT_LB, /** wipe  left bottom left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_LB_LT_RT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LB_LT_RB, /** wipe  left bottom left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_LB_LB_LB_LT, /** wipe  left bottom left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_LB_LB_LB, /** wipe  left bottom left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_LB_LB_RT, /** wipe  left bottom left  bottom right top */
			DLG_STR_EFFECT_WIPE4_LB_LB_LB_RB, /** wipe  left bottom left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_LB_LB_RT_LT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LB_RT_LB, /** wipe  left bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LB_LB_RT_RT, /** wipe  left bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_LB_LB_RT_RB, /** wipe  left bottom left  right  top    bottom right */
			DLG_STR_EFFECT_WIPE4_LB_LB_RB_LT, /** wipe  left bottom left  bottom right left */
			DLG_STR_EFFECT_WIPE4_LB_LB_RB_LB, /** wipe  left bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_LB_LB_RB_RT, /** wipe  left bottom left  right  bottom right */
			DLG_STR_EFFECT_WIPE4_LB_LB_RB_RB, /** wipe  left bottom left  right  bottom bottom */
			/// <summary>
			/// The LB_RT sub-group spans 1246 to 1261.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LB_RT_LT_LT, /** wipe  left bottom right top    left  top */
			DLG_STR_EFFECT_WIPE4_LB_RT_LT_LB, /** wipe  left bottom right top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RT_LT_RT, /** wipe  left bottom right top    right top */
			DLG_STR_EFFECT_WIPE4_LB_RT_LT_RB, /** wipe  left bottom right top    right bottom */
			DLG_STR_EFFECT_WIPE4_LB_RT_LB_LT, /** wipe  left bottom right top    bottom left */
			DLG_STR_EFFECT_WIPE4_LB_RT_LB_LB, /** wipe  left bottom right top    bottom left */
			DLG_STR_EFFECT_WIPE4_LB_RT_LB_RT, /** wipe  left bottom right top    bottom top */
			DLG_STR_EFFECT_WIPE4_LB_RT_LB_RB, /** wipe  left bottom right top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_LB_RT_RT_LT, /** wipe  left bottom right top    top left */
			DLG_STR_EFFECT_WIPE4_LB_RT_RT_LB, /** wipe  left bottom right top    top bottom */
			DLG_STR_EFFECT_WIPE4_LB_RT_RT_RT, /** wipe  left bottom right top    top top */
			DLG_STR_EFFECT_WIPE4_LB_RT_RT_RB, /** wipe  left bottom right top    top bottom */
			DLG_STR_EFFECT_WIPE4_LB_RT_RB_LT, /** wipe  top bottom right  top    bottom left */
			DLG_STR_EFFECT_WIPE4_LB_RT_RB_LB, /** wipe  left bottom right top    bottom right */
			DLG_STR_EFFECT_WIPE4_LB_RT_RB_RT, /** wipe  left bottom right top    bottom top */
			DLG_STR_EFFECT_WIPE4_LB_RT_RB_RB, /** wipe  left bottom right top    bottom bottom */
			/// <summary>
			/// The LB_RB sub-group spans 1262 to 1277.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_LB_RB_LT_LT, /** wipe  left bottom right bottom top    left  top */
			DLG_STR_EFFECT_WIPE4_LB_RB_LT_LB, /** wipe  left bottom right bottom top    left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_LT_RT, /** wipe  left bottom right bottom top    right top */
			DLG_STR_EFFECT_WIPE4_LB_RB_LT_RB, /** wipe  left bottom right bottom top    right bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_LB_LT, /** wipe  left bottom right bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_RB_LB_LB, /** wipe  left bottom right bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_LB_RT, /** wipe  left bottom right bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_RB_LB_RB, /** wipe  left bottom right bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_RT_LT, /** wipe  left bottom right bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_RB_RT_LB, /** wipe  left bottom right bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_RT_RT, /** wipe  left bottom right bottom left  top */
			DLG_STR_EFFECT_WIPE4_LB_RB_RT_RB, /** wipe  left bottom right bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_LB_RB_RB_LT, /** wipe  left bottom right bottom right left */
			DLG_STR_EFFECT_WIPE4_LB_RB_RB_LB, /** wipe  left bottom right bottom right left */
			DLG_STR_EFFECT_WIPE4_LB_RB_RB_RT, /** wipe  left bottom right bottom right top */
			DLG_STR_EFFECT_WIPE4_LB_RB_RB_RB, /** wipe  left bottom right bottom right bottom */
			
			/// <summary>
			/// The RT group begins at 1278 = 1150 + 128 and runs to 1341.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RT_LT_LT_LT, /** wipe  right top left  top    left  top */
			DLG_STR_EFFECT_WIPE4_RT_LT_LT_LB, /** wipe  right top left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_LT_RT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LT_LT_RB, /** wipe  right top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_LB_LT, /** wipe  right top left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_RT_LT_LB_LB, /** wipe  right top left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_LB_RT, /** wipe  right top left  bottom right top */
			DLG_STR_EFFECT_WIPE4_RT_LT_LB_RB, /** wipe  right top left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_RT_LT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LT_RT_LB, /** wipe  right top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_RT_RT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LT_RT_RB, /** wipe  right top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_RB_LT, /** wipe  right top left  bottom                 left top */
			DLG_STR_EFFECT_WIPE4_RT_LT_RB_LB, /** wipe  right top left  bottom right left   bottom */
			DLG_STR_EFFECT_WIPE4_RT_LT_RB_RT, /** wipe  right top left  bottom right top   right top */
			DLG_STR_EFFECT_WIPE4_RT_LT_RB_RB, /** wipe  right top left  bottom right bottom right bottom */
			/// <summary>
			/// The RT_LB sub-group spans 1294 to 1309. It includes the worked example above,
			/// DLG_STR_EFFECT_WIPE4_RT_LB_RB_LT at 1306.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RT_LB_LT_LT, /** wipe  right top left  top    left  top */
			DLG_STR_EFFECT_WIPE4_RT_LB_LT_LB, /** wipe  right top left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_LB_LT_RT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LB_LT_RB, /** wipe  right top left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LB_LB_LT, /** wipe  right top left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_RT_LB_LB_LB, /** wipe  right top left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_LB_LB_RT, /** wipe  right top left  bottom right top */
			DLG_STR_EFFECT_WIPE4_RT_LB_LB_RB, /** wipe  right top left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_RT_LB_RT_LT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LB_RT_LB, /** wipe  right top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RT_LB_RT_RT, /** wipe  right top left  top    right top */
			DLG_STR_EFFECT_WIPE4_RT_LB_RT_RB, /** wipe  right top left  right  bottom right */
			DLG_STR_EFFECT_WIPE4_RT_LB_RB_LT, /** wipe  right top left  bottom right left */
			DLG_STR_EFFECT_WIPE4_RT_LB_RB_LB, /** wipe  right top left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RT_LB_RB_RT, /** wipe  right top left  right  top    right */
			DLG_STR_EFFECT_WIPE4_RT_LB_RB_RB, /** wipe  right top left  right  bottom bottom */
			/// <summary>
			/// The RT_RT sub-group spans 1310 to 1325.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RT_RT_LT_LT, /** wipe  right top right top    left  top */
			DLG_STR_EFFECT_WIPE4_RT_RT_LT_LB, /** wipe  right top right top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_LT_RT, /** wipe  right top right top    right top */
			DLG_STR_EFFECT_WIPE4_RT_RT_LT_RB, /** wipe  right top right top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_LB_LT, /** wipe  right top left  top    bottom left */
			DLG_STR_EFFECT_WIPE4_RT_RT_LB_LB, /** wipe  right top right top    bottom left */
			DLG_STR_EFFECT_WIPE4_RT_RT_LB_RT, /** wipe  right top right top    bottom top */
			DLG_STR_EFFECT_WIPE4_RT_RT_LB_RB, /** wipe  right top right top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_RT_LT, /** wipe  right top right top    top left */
			DLG_STR_EFFECT_WIPE4_RT_RT_RT_LB, /** wipe  right top right top    top bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_RT_RT, /** wipe  right top right top    top top */
			DLG_STR_EFFECT_WIPE4_RT_RT_RT_RB, /** wipe  right top right top    top bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_RB_LT, /** wipe  right top right right  bottom left */
			DLG_STR_EFFECT_WIPE4_RT_RT_RB_LB, /** wipe  right top right right  whole bottom */
			DLG_STR_EFFECT_WIPE4_RT_RT_RB_RT, /** wipe  right top right right  whole top */
			DLG_STR_EFFECT_WIPE4_RT_RT_RB_RB, /** wipe  right top right right  bottom bottom */
			/// <summary>
			/// The RT_RB sub-group spans 1326 to 1341.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RT_RB_LT_LT, /** wipe  right top right bottom top    left  top */
			DLG_STR_EFFECT_WIPE4_RT_RB_LT_LB, /** wipe  right top right bottom top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_LT_RT, /** wipe  right top right bottom top    right top */
			DLG_STR_EFFECT_WIPE4_RT_RB_LT_RB, /** wipe  right top right bottom top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_LB_LT, /** wipe  right top left  bottom left   top */
			DLG_STR_EFFECT_WIPE4_RT_RB_LB_LB, /** wipe  right top left  bottom left   bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_LB_RT, /** wipe  right top right bottom top    whole right */
			DLG_STR_EFFECT_WIPE4_RT_RB_LB_RB, /** wipe  right top right top    right bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_RT_LT, /** wipe  right top right top    top bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_RT_LB, /** wipe  right top left  bottom top    bottom top */
			DLG_STR_EFFECT_WIPE4_RT_RB_RT_RT, /** wipe  right top right bottom top    top bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_RT_RB, /** wipe  right top right bottom top    top top */
			DLG_STR_EFFECT_WIPE4_RT_RB_RB_LT, /** wipe  right top right bottom left   top */
			DLG_STR_EFFECT_WIPE4_RT_RB_RB_LB, /** wipe  right top right bottom right  top */
			DLG_STR_EFFECT_WIPE4_RT_RB_RB_RT, /** wipe  right top right bottom right  bottom */
			DLG_STR_EFFECT_WIPE4_RT_RB_RB_RB, /** wipe  right top right bottom right  top */
			
			/// <summary>
			/// The RB group begins at 1342 = 1150 + 192 and runs to 1405.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RB_LT_LT_LT, /** wipe  right bottom left  top    left  top */
			DLG_STR_EFFECT_WIPE4_RB_LT_LT_LB, /** wipe  right bottom left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RB_LT_LT_RT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LT_LT_RB, /** wipe  right bottom left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RB_LT_LB_LT, /** wipe  right bottom left  bottom left top */
			DLG_STR_EFFECT_WIPE4_RB_LT_LB_LB, /** wipe  right bottom left  bottom left bottom */
			DLG_STR_EFFECT_WIPE4_RB_LT_LB_RT, /** wipe  right bottom left  bottom right top */
			DLG_STR_EFFECT_WIPE4_RB_LT_LB_RB, /** wipe  right bottom left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_RB_LT_RT_LT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LT_RT_LB, /** wipe  right bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RB_LT_RT_RT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LT_RT_RB, /** wipe  right bottom left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RB_LT_RB_LT, /** wipe  right bottom left  bottom right left */
			DLG_STR_EFFECT_WIPE4_RB_LT_RB_LB, /** wipe  right bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RB_LT_RB_RT, /** wipe  right bottom left  right  top */
			DLG_STR_EFFECT_WIPE4_RB_LT_RB_RB, /** wipe  right bottom left  right  bottom  bottom */
			/// <summary>
			/// The RB_LB sub-group spans 1358 to 1373.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RB_LB_LT_LT, /** wipe  right bottom left  top    left  top */
			DLG_STR_EFFECT_WIPE4_RB_LB_LT_LB, /** wipe  right bottom left  top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RB_LB_LT_RT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LB_LT_RB, /** wipe  right bottom left  top    right bottom */
			DLG_STR_EFFECT_WIPE4_RB_LB_LB_LT, /** wipe  right bottom left  bottom left  top */
			DLG_STR_EFFECT_WIPE4_RB_LB_LB_LB, /** wipe  right bottom left  bottom left  bottom */
			DLG_STR_EFFECT_WIPE4_RB_LB_LB_RT, /** wipe  right bottom left  bottom right top */
			DLG_STR_EFFECT_WIPE4_RB_LB_LB_RB, /** wipe  right bottom left  bottom right bottom */
			DLG_STR_EFFECT_WIPE4_RB_LB_RT_LT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LB_RT_LB, /** wipe  right bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RB_LB_RT_RT, /** wipe  right bottom left  top    right top */
			DLG_STR_EFFECT_WIPE4_RB_LB_RT_RB, /** wipe  right bottom left  right  top    bottom */
			DLG_STR_EFFECT_WIPE4_RB_LB_RB_LT, /** wipe  right bottom left  bottom right left */
			DLG_STR_EFFECT_WIPE4_RB_LB_RB_LB, /** wipe  right bottom left  right  bottom left */
			DLG_STR_EFFECT_WIPE4_RB_LB_RB_RT, /** wipe  right bottom left  right  top */
			DLG_STR_EFFECT_WIPE4_RB_LB_RB_RB, /** wipe  right bottom left  right  bottem */
			/// <summary>
			/// The RB_RT sub-group spans 1374 to 1389.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RB_RT_LT_LT, /** wipe  right bottom right top    left  top */
			DLG_STR_EFFECT_WIPE4_RB_RT_LT_LB, /** wipe  right bottom right top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_LT_RT, /** wipe  right bottom right top    right top */
			DLG_STR_EFFECT_WIPE4_RB_RT_LT_RB, /** wipe  right bottom right top    right bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_LB_LT, /** wipe  right bottom rigth top    bottom left */
			DLG_STR_EFFECT_WIPE4_RB_RT_LB_LB, /** wipe  right bottom left  top    bottom bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_LB_RT, /** wipe  right bottom right top    bottom top*/
			DLG_STR_EFFECT_WIPE4_RB_RT_LB_RB, /** wipe  right bottom left  top    bottom top */
			DLG_STR_EFFECT_WIPE4_RB_RT_RT_LT, /** wipe  right bottom right top    right top */
			DLG_STR_EFFECT_WIPE4_RB_RT_RT_LB, /** wipe  right bottom right top    top bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_RT_RT, /** wipe  right bottom right top    top */
			DLG_STR_EFFECT_WIPE4_RB_RT_RT_RB, /** wipe  right bottom right rigth  bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_RB_LT, /** wipe  right bottom right bottom top    left  top */
			DLG_STR_EFFECT_WIPE4_RB_RT_RB_LB, /** wipe  right bottom right bottom top    left  bottom */
			DLG_STR_EFFECT_WIPE4_RB_RT_RB_RT, /** wipe  right bottom right bottom top    right top */
			DLG_STR_EFFECT_WIPE4_RB_RT_RB_RB, /** wipe  right bottom right bottom top    right bottom */
			/// <summary>
			/// The RB_RB sub-group spans 1390 to 1405.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RB_RB_LT_LT, /** wipe  right bottom right bottom left   top */
			DLG_STR_EFFECT_WIPE4_RB_RB_LT_LB, /** wipe  right bottom right bottom left   bottom */
			DLG_STR_EFFECT_WIPE4_RB_RB_LT_RT, /** wipe  right bottom right bottom left   top */
			DLG_STR_EFFECT_WIPE4_RB_RB_LT_RB, /** wipe  right bottom right bottom left   bottom */
			DLG_STR_EFFECT_WIPE4_RB_RB_LB_LT, /** wipe  right bottom right bottom right  left */
			DLG_STR_EFFECT_WIPE4_RB_RB_LB_LB, /** wipe  right bottom right bottom right  left */
			DLG_STR_EFFECT_WIPE4_RB_RB_LB_RT, /** wipe  right bottom right bottom right  top */
			DLG_STR_EFFECT_WIPE4_RB_RB_LB_RB, /** wipe  right bottom right bottom right  bottom */
			DLG_STR_EFFECT_WIPE4_RB_RB_RT_LT, /** wipe  right bottom right bottom right  left */
			DLG_STR_EFFECT_WIPE4_RB_RB_RT_LB, /** wipe  right bottom right bottom right  bottom left */
			DLG_STR_EFFECT_WIPE4_RB_RB_RT_RT, /** wipe  right bottom right bottom right top */
			DLG_STR_EFFECT_WIPE4_RB_RB_RT_RB, /** wipe  right bottom right bottom rigth  bottom */
			DLG_STR_EFFECT_WIPE4_RB_RB_RB_LT, /** wipe  right bottom right bottom right left */
			DLG_STR_EFFECT_WIPE4_RB_RB_RB_LB, /** wipe  right bottom right bottom right    bottom left */
			DLG_STR_EFFECT_WIPE4_RB_RB_RB_RT, /** wipe  right bottom right bottom right top */
			/// <summary>
			/// Last corner combination, at 1405. The two corner groups together take 512 numbers,
			/// from 894 to 1405.
			/// </summary>
			DLG_STR_EFFECT_WIPE4_RB_RB_RB_RB, /** wipe  right bottom right bottom right bottom */
			
			
			/* bitmap wipe rectangle options strings */
			DLG_STR_EFFECT_WIPE_RECTANGLE_IN, /** wipe rectangle in */
			/// <summary>
			/// The rectangle wipes fill 1406 to 1411. DLG_STR_EFFECT_WIPE_RECTANGLE_IN on the line
			/// above is 1406, so this member is 1407.
			/// </summary>
			DLG_STR_EFFECT_WIPE_RECTANGLE_OUT, /** wipe rectangle out */
			/// <summary>
			/// The four interleaved rectangle forms are 1408 to 1411, in the order in-in, out-out,
			/// in-out, out-in.
			/// </summary>
			DLG_STR_EFFECT_WIPE_RECTANGLE_INTER_IN_THEN_IN, /** wipe rectangle interleaved in then in */
			DLG_STR_EFFECT_WIPE_RECTANGLE_INTER_OUT_THEN_OUT, /** wipe rectangle interleaved out then out */
			DLG_STR_EFFECT_WIPE_RECTANGLE_INTER_IN_THEN_OUT, /** wipe rectangle interleaved in then out */
			DLG_STR_EFFECT_WIPE_RECTANGLE_INTER_OUT_THEN_IN, /** wipe rectangle interleaved out then in */
			
			/* bitmap wipe circle options strings */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CW_FROM_L, /** wipe circle center cw       from left */
			/// <summary>
			/// The circle wipes fill 1412 to 1441, which is 30 entries.
			/// DLG_STR_EFFECT_WIPE_CIRCLE_C_CW_FROM_L on the line above is 1412, so this member is
			/// 1413. The centred forms come in cw/ccw pairs for each start side, from 1412 to 1419.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CCW_FROM_L, /** wipe circle center ccw      from left */
			/// <summary>
			/// For the centred forms, an even offset from 1412 is cw and an odd one is ccw. The
			/// start sides run L, R, T, B in steps of 2. Example:
			/// DLG_STR_EFFECT_WIPE_CIRCLE_C_CCW_FROM_T = 1412 + 4 + 1 = 1417.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CW_FROM_R, /** wipe circle center cw       from right */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CCW_FROM_R, /** wipe circle center ccw      from right */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CW_FROM_T, /** wipe circle center cw       from top */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CCW_FROM_T, /** wipe circle center ccw      from top */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CW_FROM_B, /** wipe circle center cw       from bottom */
			DLG_STR_EFFECT_WIPE_CIRCLE_C_CCW_FROM_B, /** wipe circle center ccw      from bottom */
			/// <summary>
			/// The edge-anchored circle wipes fill 1420 to 1427, two per edge in the order L, R, T,
			/// B. Unlike the centred group, the cw/ccw order inside each pair is not fixed.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE_L_CCW_FROM_B, /** wipe circle center ccw      from left to bottom */
			DLG_STR_EFFECT_WIPE_CIRCLE_L_CW_FROM_T, /** wipe circle center cw       from left to top */
			DLG_STR_EFFECT_WIPE_CIRCLE_R_CW_FROM_B, /** wipe circle center cw       from right to bottom */
			DLG_STR_EFFECT_WIPE_CIRCLE_R_CCW_FROM_T, /** wipe circle center ccw      from right to top */
			DLG_STR_EFFECT_WIPE_CIRCLE_T_CCW_FROM_L, /** wipe circle center ccw      from top to left */
			DLG_STR_EFFECT_WIPE_CIRCLE_T_CW_FROM_R, /** wipe circle center cw       from top to right */
			DLG_STR_EFFECT_WIPE_CIRCLE_B_CW_FROM_L, /** wipe circle center cw       from bottom to left */
			DLG_STR_EFFECT_WIPE_CIRCLE_B_CCW_FROM_R, /** wipe circle center ccw      from bottom to right */
			/// <summary>
			/// The two-sweep circle wipes fill 1428 to 1439. Four centred forms come first, then
			/// two per edge in the order L, R, T, B.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE2_C_CW_FROM_L_AND_FROM_R, /** wipe circle2 center cw   from left and from right */
			DLG_STR_EFFECT_WIPE_CIRCLE2_C_CCW_FROM_L_AND_FROM_R, /** wipe circle2 center ccw  from left and from right */
			DLG_STR_EFFECT_WIPE_CIRCLE2_C_CW_FROM_T_AND_FROM_B, /** wipe circle2 center cw   from top and from bottom */
			DLG_STR_EFFECT_WIPE_CIRCLE2_C_CCW_FROM_T_AND_FROM_B, /** wipe circle2 center ccw  from top and from bottom */
			/// <summary>
			/// The edge-anchored two-sweep forms start here at 1432 and end at 1439.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE2_L_CW_FROM_T_AND_CCW_FROM_B, /** wipe circle2 center cw   from left to top and ccw from bottom to left */
			DLG_STR_EFFECT_WIPE_CIRCLE2_L_CCW_TO_T_AND_CW_TO_B, /** wipe circle2 center ccw  from left to top and cw from bottom to left */
			DLG_STR_EFFECT_WIPE_CIRCLE2_R_CCW_FROM_T_AND_CW_FROM_B, /** wipe circle2 center ccw  from right to bottom and cw from top to right */
			DLG_STR_EFFECT_WIPE_CIRCLE2_R_CW_TO_T_AND_CCW_TO_B, /** wipe circle2 center cw   from right to bottom and ccw cw from top to right */
			DLG_STR_EFFECT_WIPE_CIRCLE2_T_CCW_FROM_L_AND_CW_FROM_R, /** wipe circle2 center ccw  from top to left and cw from right to top */
			DLG_STR_EFFECT_WIPE_CIRCLE2_T_CW_TO_L_AND_CCW_TO_R, /** wipe circle2 center cw   from top to left and ccw from right to top */
			DLG_STR_EFFECT_WIPE_CIRCLE2_B_CW_FROM_L_AND_CCW_FROM_R, /** wipe circle2 center cw   from bottom to left and ccw from bottom to right */
			DLG_STR_EFFECT_WIPE_CIRCLE2_B_CCW_TO_L_AND_CW_TO_R, /** wipe circle2 center ccw  from bottom to left and cw from bottom to right */
			/// <summary>
			/// The four-sweep circle wipes are 1440 and 1441. These are the last two labelled
			/// effect strings.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE4_C_CW_CCW_CCW_CW, /** wipe circle4 cw ccw ccw cw */
			/// <summary>
			/// 1441 is the last labelled entry. DLG_STR_EFFECT_WIPE_END follows at 1442 and has no
			/// effect text of its own. Used as an exclusive upper bound, it gives 1442 - 824 = 618
			/// entries. Anything added after DLG_STR_EFFECT_WIPE_END falls outside that count.
			/// </summary>
			DLG_STR_EFFECT_WIPE_CIRCLE4_C_CCW_CW_CW_CCW, /** wipe circle4 ccw cw cw ccw */
			
			/** End Effect strings.*/
			DLG_STR_EFFECT_WIPE_END,
		}
	}
}
