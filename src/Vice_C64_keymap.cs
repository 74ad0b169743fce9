/*
 * Builds a fixed table that maps each C64 key name to the host-side key bindings it can be
 * produced by, for lookup by other code. Each dictionary key is the ToString() form of a
 * C64Constants.KeyName_C64 member. Each value is a KeyLinkMap holding a display keyName and an
 * ordered array of KeyOutLink entries. Each link pairs a numbered slot and a modifier kind (Basic,
 * Shift, LeftCtrl, RightCtrl or AltGr) with a KeyOutMap_CBM output, sometimes adjusted by
 * WithShift, WithAntiShift, WithCbm, WithCtrl or WithAltGr. The whole table is built once, when
 * the class is first touched, and is then shared through a single public static field.
 */
using System.Collections.Generic;

/// <summary>
/// Holds only the static keymap field, so callers read Vice_C64_keymap.keymap directly without
/// creating an instance.
/// </summary>
public class Vice_C64_keymap
{
    /// <summary>
    /// The collection initializer calls Add for each pair, so repeating a key throws
    /// ArgumentException while the type is being initialised, and later access then fails with
    /// TypeInitializationException. Lookups use the default ordinal, case-sensitive string comparer
    /// on the ToString() form. keyName does not always match the dictionary key: Key_F1_F2 is
    /// labelled "F1". Slot numbers follow the modifier variant rather than array position. On digit
    /// keys, 3 is the WithCbm link, 4 is the WithCtrl link and 5 is the WithAntiShift link, so
    /// PERIOD has slots 1, 2, 4 and key 0 has 1, 4, 5. Every entry starts with a Basic link in slot
    /// 1. The NULL entry's only link is made non-pressable with Pressable(false).
    /// </summary>
    public static Dictionary<string, KeyboardStructs.KeyLinkMap> keymap = new Dictionary<string, KeyboardStructs.KeyLinkMap>()
    {
        {C64Constants.KeyName_C64.Key_RUN_STOP.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "RUN_STOP",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.RUN_STOP),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.RUN_STOP.WithShift())
                }}},

        {C64Constants.KeyName_C64.Key_CLR_HOME.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "CLR_HOME",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.CLR_HOME),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.CLR_HOME.WithShift())
                }}},

        {C64Constants.KeyName_C64.Key_COMMODORE.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "COMMODORE",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.CBM),
                }}},

         {C64Constants.KeyName_C64.Key_CTRL.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "CTRL",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.CTRL),
                }}},

        {C64Constants.KeyName_C64.Key_CRSR_UP_DOWN.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "CRSR_UP_DOWN",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.CRSR_DOWN),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.CRSR_DOWN.WithShift()),
                }}},

        {C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "CRSR_LEFT_RIGHT",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.CRSR_RIGHT),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.CRSR_RIGHT.WithShift()),
                }}},

        {C64Constants.KeyName_C64.Key_F1_F2.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "F1",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.F1),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.F2),
                }}},

        {C64Constants.KeyName_C64.Key_F3_F4.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "F3",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.F3),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.F4),
                }}},

        {C64Constants.KeyName_C64.Key_F5_F6.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "F5",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.F5),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.F6),
                }}},

        {C64Constants.KeyName_C64.Key_F7_F8.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "F7",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.F7),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.F8),
                }}},

        {C64Constants.KeyName_C64.Key_INST_DEL.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "INST_DEL",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.INST_DEL),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.INST_DEL.WithShift()),
                }}},

        {C64Constants.KeyName_C64.Key_LEFT_SHIFT.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "LEFT_SHIFT",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.LEFT_SHIFT),
                }}},

        {C64Constants.KeyName_C64.Key_RESTORE.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "RESTORE",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.RESTORE),
                }}},

        {C64Constants.KeyName_C64.Key_RETURN.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "RETURN",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.RETURN),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.RETURN.WithShift()),
                }}},

        {C64Constants.KeyName_C64.Key_RIGHT_SHIFT.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "RIGHT_SHIFT",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.RIGHT_SHIFT),
                }}},

        {C64Constants.KeyName_C64.Key_SHIFT_LOCK.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "SHIFT_LOCK",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.SHIFT_LOCK),
                }}},

        {C64Constants.KeyName_C64.Key_ARROW_LEFT.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "ARROW_LEFT",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.ARROW_LEFT),
                }}},

        {C64Constants.KeyName_C64.Key_ARROW_UP.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "ARROW_UP",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.ARROW_UP),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.ARROW_UP.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(3, KeyOutMap_CBM.ARROW_UP.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_ASTERISK.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "ASTERISK",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.ASTERISK),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.ASTERISK.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.ASTERISK.WithCbm()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.ASTERISK.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_AT.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "AT",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.AT),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.AT.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.AT.WithCbm()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.AT.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_COLON.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "COLON",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.COLON),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.COLON.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(3, KeyOutMap_CBM.COLON.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_COMMA.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "COMMA",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.COMMA),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.COMMA_SHIFTED),
                     KeyboardStructs.KeyOutLink.Basic(3, KeyOutMap_CBM.COMMA_SHIFTED.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.COMMA.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_PERIOD.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "PERIOD",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.PERIOD),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.PERIOD_SHIFTED.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.PERIOD.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_EQUAL.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "EQUAL",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.EQUAL),
                }}},

        {C64Constants.KeyName_C64.Key_MINUS.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "MINUS",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.MINUS),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.MINUS.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.MINUS.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_PLUS.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "PLUS",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.PLUS),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.PLUS.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.PLUS.WithCbm()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.PLUS.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_POUND.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "POUND",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.POUND),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.POUND.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.POUND.WithCbm()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.POUND.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_SEMICOLON.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "SEMICOLON",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.SEMICOLON),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.SEMICOLON.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(3, KeyOutMap_CBM.SEMICOLON.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_SLASH.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "SLASH",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.SLASH),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.SLASH.WithShift()),
                     KeyboardStructs.KeyOutLink.Shift(3, KeyOutMap_CBM.SLASH.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_SPACE.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "SPACE",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.SPACE),
                }}},

        {C64Constants.KeyName_C64.Key_0.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "0",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_0),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_0.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_0.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_1.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "1",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_1),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_1.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_1.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_1.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_1.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_2.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "2",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_2),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_2.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_2.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_2.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_2.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_3.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "3",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_3),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_3.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_3.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_3.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_3.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_4.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "4",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_4),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_4.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_4.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_4.WithCtrl()),
                     KeyboardStructs.KeyOutLink.AltGr(5, KeyOutMap_CBM.KEY_4.WithShift()), // Would be without shift, but a hacky fix...
                     KeyboardStructs.KeyOutLink.Shift(6, KeyOutMap_CBM.KEY_4.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_5.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "5",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_5),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_5.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_5.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_5.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_5.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_6.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "6",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_6),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_6.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_6.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_6.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_6.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_7.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "7",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_7),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_7.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_7.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_7.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_7.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_8.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "8",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_8),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_8.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_8.WithCbm()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_8.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_8.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_9.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "9",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_9),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_9.WithShift()),
                     KeyboardStructs.KeyOutLink.RightCtrl(4, KeyOutMap_CBM.KEY_9.WithCtrl()),
                     KeyboardStructs.KeyOutLink.Shift(5, KeyOutMap_CBM.KEY_9.WithAntiShift()),
                }}},

        {C64Constants.KeyName_C64.Key_A.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "A",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_a),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_a.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_a.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_B.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "B",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_b),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_b.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_b.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_C.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "C",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_c),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_c.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_c.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_D.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "D",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_d),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_d.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_d.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_E.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "E",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_e),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_e.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_e.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_F.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "F",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_f),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_f.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_f.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_G.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "G",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_g),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_g.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_g.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_H.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "H",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_h),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_h.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_h.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_I.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "I",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_i),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_i.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_i.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_J.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "J",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_j),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_j.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_j.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_K.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "K",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_k),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_k.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_k.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_L.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "L",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_l),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_l.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_l.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_M.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "M",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_m),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_m.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_m.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_N.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "N",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_n),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_n.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_n.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_O.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "O",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_o),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_o.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_o.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_P.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "P",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_p),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_p.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_p.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_Q.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "Q",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_q),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_q.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_q.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_R.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "R",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_r),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_r.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_r.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_S.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "S",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_s),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_s.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_s.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_T.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "T",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_t),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_t.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_t.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_U.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "U",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_u),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_u.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_u.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_V.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "V",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_v),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_v.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_v.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_W.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "W",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_w),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_w.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_w.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_X.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "X",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_x),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_x.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_x.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_Y.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "Y",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_y),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_y.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_y.WithCbm()),
                }}},

        {C64Constants.KeyName_C64.Key_Z.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "Z",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.KEY_z),
                     KeyboardStructs.KeyOutLink.Shift(2, KeyOutMap_CBM.KEY_z.WithShift()),
                     KeyboardStructs.KeyOutLink.LeftCtrl(3, KeyOutMap_CBM.KEY_z.WithCbm()),
                     KeyboardStructs.KeyOutLink.Shift(4, KeyOutMap_CBM.KEY_z.WithAltGr()),
                }}},

        {C64Constants.KeyName_C64.Key_NULL.ToString(), new KeyboardStructs.KeyLinkMap()
            {
                keyName = "NULL",
                keyLinks = new KeyboardStructs.KeyOutLink[]
                {
                     KeyboardStructs.KeyOutLink.Basic(1, KeyOutMap_CBM.NULL).Pressable(false),
                }}},
    };
}
