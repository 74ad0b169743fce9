/*
 * Gives each key of a Commodore keyboard a static KeyOutCBM value that pairs a display name with
 * the ViceKeyCode sent for that key, and silences the missing-XML-doc warning (CS1591) for these
 * public members. Other code reads the fields directly, since the class has no lookup or method.
 * Most names come from nameof, so the string matches the field name, while digits and letters use
 * one character such as "1" or "q". Many keys are bound to a code whose name differs from the key,
 * so the pairing decides what is sent, not the field name. The fields are not readonly, so
 * reassigning one changes it for all code that reads it afterwards.
 */
#pragma warning disable 1591

public class KeyOutMap_CBM
{
	/// <summary>
	/// Holds no state: every mapping is a static field, so no instance is needed to reach it.
	/// </summary>
	public KeyOutMap_CBM()
	{
	}

	/// <summary>
	/// Bound to X_END rather than a left-arrow code. Through nameof, keyName is the text
	/// "ARROW_LEFT".
	/// </summary>
	public static KeyboardStructs.KeyOutCBM ARROW_LEFT = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(ARROW_LEFT),				vK_Code = KeyCodeVice.ViceKeyCode.X_END };
	/// <summary>
	/// Digit keys use the digit itself as keyName, so KEY_1 shows as "1" and not "KEY_1", and each
	/// one keeps the ViceKeyCode of the same digit.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM KEY_1 = new KeyboardStructs.KeyOutCBM				{ keyName = "1",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_1 };
	public static KeyboardStructs.KeyOutCBM KEY_2 = new KeyboardStructs.KeyOutCBM				{ keyName = "2",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_2 };
	public static KeyboardStructs.KeyOutCBM KEY_3 = new KeyboardStructs.KeyOutCBM				{ keyName = "3",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_3 };
	public static KeyboardStructs.KeyOutCBM KEY_4 = new KeyboardStructs.KeyOutCBM				{ keyName = "4",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_4 };
	public static KeyboardStructs.KeyOutCBM KEY_5 = new KeyboardStructs.KeyOutCBM				{ keyName = "5",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_5 };
	public static KeyboardStructs.KeyOutCBM KEY_6 = new KeyboardStructs.KeyOutCBM				{ keyName = "6",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_6 };
	public static KeyboardStructs.KeyOutCBM KEY_7 = new KeyboardStructs.KeyOutCBM				{ keyName = "7",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_7 };
	public static KeyboardStructs.KeyOutCBM KEY_8 = new KeyboardStructs.KeyOutCBM				{ keyName = "8",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_8 };
	public static KeyboardStructs.KeyOutCBM KEY_9 = new KeyboardStructs.KeyOutCBM				{ keyName = "9",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_9 };
	public static KeyboardStructs.KeyOutCBM KEY_0 = new KeyboardStructs.KeyOutCBM				{ keyName = "0",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_0 };
	/// <summary>
	/// PLUS carries the MINUS code and the next entry, MINUS, carries PLUS. If one of the pair is
	/// edited alone, both keys can end up sending the same code.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM PLUS = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(PLUS),					vK_Code = KeyCodeVice.ViceKeyCode.MINUS };
	public static KeyboardStructs.KeyOutCBM MINUS = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(MINUS),					vK_Code = KeyCodeVice.ViceKeyCode.PLUS };
	/// <summary>
	/// The pound key has no code of its own name and is sent as X_INS.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM POUND = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(POUND),					vK_Code = KeyCodeVice.ViceKeyCode.X_INS };
	/// <summary>
	/// CLR_HOME and INST_DEL go to the X_HOME and X_DEL codes, each a single entry even though the
	/// key has two labels.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM CLR_HOME = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(CLR_HOME),				vK_Code = KeyCodeVice.ViceKeyCode.X_HOME };
	public static KeyboardStructs.KeyOutCBM INST_DEL = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(INST_DEL),				vK_Code = KeyCodeVice.ViceKeyCode.X_DEL };
	/// <summary>
	/// CTRL is bound to X_TAB, not to a control code. The left-control code is taken by CBM further
	/// down.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM CTRL = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(CTRL),					vK_Code = KeyCodeVice.ViceKeyCode.X_TAB };

	/// <summary>
	/// Letter entries use a lowercase single character as keyName, and each one maps to the
	/// ViceKeyCode of the same letter. Their order in the source does not matter, because every
	/// initializer stands alone.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM KEY_q = new KeyboardStructs.KeyOutCBM				{ keyName = "q",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_q };
	public static KeyboardStructs.KeyOutCBM KEY_e = new KeyboardStructs.KeyOutCBM				{ keyName = "e",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_e };
	public static KeyboardStructs.KeyOutCBM KEY_w = new KeyboardStructs.KeyOutCBM				{ keyName = "w",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_w };
	public static KeyboardStructs.KeyOutCBM KEY_r = new KeyboardStructs.KeyOutCBM				{ keyName = "r",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_r };
	public static KeyboardStructs.KeyOutCBM KEY_t = new KeyboardStructs.KeyOutCBM				{ keyName = "t",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_t };
	public static KeyboardStructs.KeyOutCBM KEY_y = new KeyboardStructs.KeyOutCBM				{ keyName = "y",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_y };
	public static KeyboardStructs.KeyOutCBM KEY_u = new KeyboardStructs.KeyOutCBM				{ keyName = "u",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_u };
	public static KeyboardStructs.KeyOutCBM KEY_i = new KeyboardStructs.KeyOutCBM				{ keyName = "i",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_i };
	public static KeyboardStructs.KeyOutCBM KEY_o = new KeyboardStructs.KeyOutCBM				{ keyName = "o",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_o };
	public static KeyboardStructs.KeyOutCBM KEY_p = new KeyboardStructs.KeyOutCBM				{ keyName = "p",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_p };
	/// <summary>
	/// AT and ASTERISK, on the next line, take the left and right bracket codes.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM AT = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(AT),						vK_Code = KeyCodeVice.ViceKeyCode.BRACKET_LEFT };
	public static KeyboardStructs.KeyOutCBM ASTERISK = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(ASTERISK),				vK_Code = KeyCodeVice.ViceKeyCode.BRACKET_RIGHT };
	/// <summary>
	/// ARROW_UP goes to X_PAGE_DOWN, and RESTORE, on the next line, goes to X_PAGE_UP, so these two
	/// codes are not free for page keys.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM ARROW_UP = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(ARROW_UP),				vK_Code = KeyCodeVice.ViceKeyCode.X_PAGE_DOWN };
	public static KeyboardStructs.KeyOutCBM RESTORE = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(RESTORE),				vK_Code = KeyCodeVice.ViceKeyCode.X_PAGE_UP };

	/// <summary>
	/// RUN_STOP is sent as X_ESC.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM RUN_STOP = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(RUN_STOP),				vK_Code = KeyCodeVice.ViceKeyCode.X_ESC };
	/// <summary>
	/// SHIFT_LOCK goes to X_CAPS_LOCK, which is a separate entry from both shift keys.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM SHIFT_LOCK = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(SHIFT_LOCK),				vK_Code = KeyCodeVice.ViceKeyCode.X_CAPS_LOCK };
	public static KeyboardStructs.KeyOutCBM KEY_a = new KeyboardStructs.KeyOutCBM				{ keyName = "a",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_a };
	public static KeyboardStructs.KeyOutCBM KEY_s = new KeyboardStructs.KeyOutCBM				{ keyName = "s",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_s };
	public static KeyboardStructs.KeyOutCBM KEY_d = new KeyboardStructs.KeyOutCBM				{ keyName = "d",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_d };
	public static KeyboardStructs.KeyOutCBM KEY_f = new KeyboardStructs.KeyOutCBM				{ keyName = "f",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_f };
	public static KeyboardStructs.KeyOutCBM KEY_g = new KeyboardStructs.KeyOutCBM				{ keyName = "g",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_g };
	public static KeyboardStructs.KeyOutCBM KEY_h = new KeyboardStructs.KeyOutCBM				{ keyName = "h",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_h };
	public static KeyboardStructs.KeyOutCBM KEY_j = new KeyboardStructs.KeyOutCBM				{ keyName = "j",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_j };
	public static KeyboardStructs.KeyOutCBM KEY_k = new KeyboardStructs.KeyOutCBM				{ keyName = "k",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_k };
	public static KeyboardStructs.KeyOutCBM KEY_l = new KeyboardStructs.KeyOutCBM				{ keyName = "l",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_l };
	/// <summary>
	/// COLON keeps the code of its own name, while the two entries after it do not: SEMICOLON is
	/// sent as X_APOSTROPHE and EQUAL as PIPE.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM COLON = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(COLON),					vK_Code = KeyCodeVice.ViceKeyCode.COLON };
	public static KeyboardStructs.KeyOutCBM SEMICOLON = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(SEMICOLON),				vK_Code = KeyCodeVice.ViceKeyCode.X_APOSTROPHE };
	public static KeyboardStructs.KeyOutCBM EQUAL = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(EQUAL),					vK_Code = KeyCodeVice.ViceKeyCode.PIPE };
	/// <summary>
	/// RETURN maps to X_RETURN.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM RETURN = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(RETURN),					vK_Code = KeyCodeVice.ViceKeyCode.X_RETURN };

	// CBM the non-shift version of the key is left.
	public static KeyboardStructs.KeyOutCBM CBM = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(CBM),					vK_Code = KeyCodeVice.ViceKeyCode.X_LCONTROL };

	/// <summary>
	/// The left and right shift keys are separate entries with separate codes, X_LSHIFT here and
	/// X_RSHIFT further down, so code can tell them apart.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM LEFT_SHIFT = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(LEFT_SHIFT),				vK_Code = KeyCodeVice.ViceKeyCode.X_LSHIFT };
	public static KeyboardStructs.KeyOutCBM KEY_z = new KeyboardStructs.KeyOutCBM				{ keyName = "z",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_z };
	public static KeyboardStructs.KeyOutCBM KEY_x = new KeyboardStructs.KeyOutCBM				{ keyName = "x",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_x };
	public static KeyboardStructs.KeyOutCBM KEY_c = new KeyboardStructs.KeyOutCBM				{ keyName = "c",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_c };
	public static KeyboardStructs.KeyOutCBM KEY_v = new KeyboardStructs.KeyOutCBM				{ keyName = "v",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_v };
	public static KeyboardStructs.KeyOutCBM KEY_b = new KeyboardStructs.KeyOutCBM				{ keyName = "b",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_b };
	public static KeyboardStructs.KeyOutCBM KEY_n = new KeyboardStructs.KeyOutCBM				{ keyName = "n",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_n };
	public static KeyboardStructs.KeyOutCBM KEY_m = new KeyboardStructs.KeyOutCBM				{ keyName = "m",							vK_Code = KeyCodeVice.ViceKeyCode.KEY_m };
	public static KeyboardStructs.KeyOutCBM COMMA = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(COMMA),					vK_Code = KeyCodeVice.ViceKeyCode.COMMA };
	/// <summary>
	/// The shifted comma is its own entry with the LESS code, rather than COMMA combined with a
	/// shift key. PERIOD_SHIFTED does the same with GREATER.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM COMMA_SHIFTED = new KeyboardStructs.KeyOutCBM		{ keyName = nameof(COMMA_SHIFTED),			vK_Code = KeyCodeVice.ViceKeyCode.LESS };
	public static KeyboardStructs.KeyOutCBM PERIOD = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(PERIOD),					vK_Code = KeyCodeVice.ViceKeyCode.PERIOD };
	public static KeyboardStructs.KeyOutCBM PERIOD_SHIFTED = new KeyboardStructs.KeyOutCBM		{ keyName = nameof(PERIOD_SHIFTED),			vK_Code = KeyCodeVice.ViceKeyCode.GREATER };
	/// <summary>
	/// SLASH keeps the code of its own name.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM SLASH = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(SLASH),					vK_Code = KeyCodeVice.ViceKeyCode.SLASH };
	public static KeyboardStructs.KeyOutCBM RIGHT_SHIFT = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(RIGHT_SHIFT),			vK_Code = KeyCodeVice.ViceKeyCode.X_RSHIFT };
	/// <summary>
	/// All four cursor directions are separate entries, each with its own direction code, so for
	/// example CRSR_UP goes to X_UP and not to a shifted CRSR_DOWN.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM CRSR_DOWN = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(CRSR_DOWN),				vK_Code = KeyCodeVice.ViceKeyCode.X_DOWN };
	public static KeyboardStructs.KeyOutCBM CRSR_UP = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(CRSR_UP),				vK_Code = KeyCodeVice.ViceKeyCode.X_UP };
	public static KeyboardStructs.KeyOutCBM CRSR_RIGHT = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(CRSR_RIGHT),				vK_Code = KeyCodeVice.ViceKeyCode.X_RIGHT };
	public static KeyboardStructs.KeyOutCBM CRSR_LEFT = new KeyboardStructs.KeyOutCBM			{ keyName = nameof(CRSR_LEFT),				vK_Code = KeyCodeVice.ViceKeyCode.X_LEFT };
	/// <summary>
	/// The keyName is "SPACE", but the code is SPACE_BAR.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM SPACE = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(SPACE),					vK_Code = KeyCodeVice.ViceKeyCode.SPACE_BAR };

	/// <summary>
	/// F1 to F8 make eight entries, the even-numbered keys included, and each maps to the code of
	/// the same name.
	/// </summary>
	public static KeyboardStructs.KeyOutCBM F1 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F1),						vK_Code = KeyCodeVice.ViceKeyCode.F1 };
	public static KeyboardStructs.KeyOutCBM F2 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F2),						vK_Code = KeyCodeVice.ViceKeyCode.F2 };
	public static KeyboardStructs.KeyOutCBM F3 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F3),						vK_Code = KeyCodeVice.ViceKeyCode.F3 };
	public static KeyboardStructs.KeyOutCBM F4 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F4),						vK_Code = KeyCodeVice.ViceKeyCode.F4 };
	public static KeyboardStructs.KeyOutCBM F5 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F5),						vK_Code = KeyCodeVice.ViceKeyCode.F5 };
	public static KeyboardStructs.KeyOutCBM F6 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F6),						vK_Code = KeyCodeVice.ViceKeyCode.F6 };
	public static KeyboardStructs.KeyOutCBM F7 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F7),						vK_Code = KeyCodeVice.ViceKeyCode.F7 };
	public static KeyboardStructs.KeyOutCBM F8 = new KeyboardStructs.KeyOutCBM					{ keyName = nameof(F8),						vK_Code = KeyCodeVice.ViceKeyCode.F8 };

	// Dummy key, marks as EMPTY/EMPTY
	public static KeyboardStructs.KeyOutCBM NULL = new KeyboardStructs.KeyOutCBM				{ keyName = nameof(NULL) };
}
