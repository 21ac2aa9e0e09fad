/*
 * Numeric limits and settings shared across the program: loop caps, size limits, timing and mode
 * values, timer slots and word flags. Using a member as a number needs an explicit cast to int.
 */
namespace PltSim
{
	public enum LOOPMX
	{	LOOP_MAX1 = 30,
		LOOP_MAX2 = 100,
		LOOP_MAX3 = 500,
		LOOP_MAX4 = 1000,
		LOOP_MAX5 = 5000,
		LOOP_MAX6 = 10000,
		LOOP_MAX0 = 65535
	}

	/// <summary>
	/// Several members share a value (6 and 10 recur), so a number converted back to MAX_VAL cannot
	/// tell which name was meant.
	/// </summary>
	public enum MAX_VAL
	{	PROJ_NMB = 10,
		GROUP_QTY = 8,
		MACRO_YOKO = 10,
		MACRO_TATE = 20,
		ACTDEF_YOKO = 10,
		ACTDEF_TATE = 100,
		ACTDEF_FILE = 200,
		ACTDISP_ROW = 20,
		ACT_IMAGE = 150,
		DEV_KIND = 6,
		DEV_BLOCK = 30,
		KISYU = 5,
		OMRON_DEV = 3,
		MITSUBISHI_DEV = 6,
		COMMON_DEV = 6,
		INNER_MEMORY = 2,
		DEV_BLK_WORK = 80,
		DEVNMB_DIST = 16,
		DEV_QTY = 6000,
		INNER_QTY = 500,
		BITDEF_FELD = 14,
		OPEDATA_LEN = 15,
		AND_OR_TM = 20,
		MACRO_QTY = 20,
		MACRO_IO = 10,
		MACRO_USE = 99,
		MACRO_MEM = 10,
		CTRL_BLCK = 50,
		BASE_MENU = 1,
		FUNC_BUFLEN = 30,
		UPDWN_EMT_SW = 20,
		SFT_REG_QTY = 50,
		CMPDEV_QTY = 300,
		LOG_ITM = 200,
		LOG_DSP_COL = 100,
		LOG_DSP_COL_MIN = 15,
		LOG_COUNT = 20000,
		/// <summary>
		/// These equal the ushort and short ranges, one 16-bit word read as unsigned or signed.
		/// </summary>
		WORD_MAX = 65535,
		WORD_SHORT_MAX = 32767,
		WORD_SHORT_MIN = -32768,
		COM_PORT = 9,
		COM_BPS = 5,
		LAN_PALAM = 7,
		/// <summary>
		/// 9999 is the largest value four decimal digits hold, with one BCD digit per 4 bits of a
		/// 16-bit word.
		/// </summary>
		BCD_MAX = 9999,
		BCD_MIN = 0,
		EXE_SCAN_MAX = 1000,
		DEV_QTY_TRY = 50,
		ACTDEF_FILE_TRY = 3
	}

	/// <summary>
	/// Values 0, 1, 2 and 20 each belong to more than one member, so ToString on a cast number may
	/// return a different name.
	/// </summary>
	public enum SET_VAL
	{	KANSHI_TIME = 2000,
		BLANK_PIC = 122,
		IN_DEV_MODE = 0,
		OUT_DEV_MODE = 1,
		BIT_MODE = 2,
		WORD_MODE = 3,
		TASKBAR_HT = 40,
		EDIT_1 = 1,
		EDIT_2 = 2,
		WORD_DEV_BIT = 99,
		MOMENT_TIME = 2000,
		ACT_DSP_OFF = 0,
		ACT_RDY = 1,
		ACT_DSP_ON = 2,
		NO_FILE_QTY = 100,
		AUTO_SIM_DLY = 5,
		AUTO_SIM_AUTODLY_T = 20,
		THREAD_RUN_DLY = 30,
		RESET_MSG_T = 20,
		SEND_RSUM_T = 10
	}

	public enum TIMER_NAME
	{	AUTO_SIM_ST = 0,
		AUTO_SIM_AUTOST = 1,
		THREAD_ST = 2,
		RESET_MSG = 3,
		SEND_MEM_SET = 4,
		/// <summary>
		/// TIMER_MAX is one past the last index, 4, so it gives the count of timer slots.
		/// </summary>
		TIMER_MAX = 5
	}

	/// <summary>
	/// Values 1 and 2 occupy separate bits, so both flags fit in one ushort when OR-ed together.
	/// </summary>
	public enum WORD_FLG : ushort
	{	HENKA = 1,
		OPE = 2
	}
}
