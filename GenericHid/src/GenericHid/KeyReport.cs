/*
 * Defines two enums of keyboard key names. KeyIndex numbers its names in order of appearance.
 * KeyIndexDefine splits its names into blocks of eight, each block starting at a multiple of 100,
 * so a value divided by 100 gives its block and the remainder its slot from 0 to 7.
 */
namespace GenericHid
{
    //键值码定义
    public enum KeyIndex
    {
        /// <summary>
        /// Values are implicit, so Q = 0, TAB = 1, A = 2, and so on; inserting or moving a name
        /// shifts every later value.
        /// </summary>
        Q, TAB, A, Escape, Z, JP3, Oemtilde, D1, W, Capital, S, K45, X, JP4, F1, D2,
        E, F3, D, F4, C, ROMA, F2, D3, R, T, F, G, V, B, D5, D4, U, Y, J, H, M, N, D6,
        D7, I, Oem6, K, F6, Oemcomma, JP2, Oemplus, D8, O, F7, L, RMB, OemPeriod, Apps, F8, D9, Add, K107,
        Enter, Up, PLAYPAUSE, Left, Home, End, NumPad9, NumPad6, NumPad3, Decimal, Multiply, Subtract, PageUp, Next, NumPad8, NumPad5, NumPad2, NumPad0,
        Divide, Right, Insert, Sleep, NumPad7, NumPad4, NumPad1, Space, NumLock, Down, Delete, Power, Wakeup, LShiftKey, RShiftKey, VolumeDown, VolumeUp, NextTrack, PrevTrack,
        Media, JP1, Back, Oem5, F11, Return, F12, F9, F10, P, OemOpenBrackets, Oem1, Oem7, K42, OemQuestion, OemMinus, D0, Scroll, B54,
        FN_KEY, LMenu, Mode, RMenu, Application1, PrintScreen, PAUSE, Power1, EUR, Sleep1, RControlKey, Wakeup1, LControlKey, F5, Mail, Windows, FORWARD, WWWSTOP, WWWBACK, WWWREFRESH, MUTE, WWWSEARCH, KC_L, MR, RightGUI, Mycompu, Stop, Calc, WebHome, KC_R,
    }


    //键值码定义 固件定义 CL9610 
    public enum KeyIndexDefine
    {
        /// <summary>
        /// The first block starts at 0: LED_L = 0 through Subtract = 7.
        /// </summary>
        LED_L, NumLock, PageUp, Oem6, Divide, NumPad8, Multiply, Subtract,
        /// <summary>
        /// Example: LED_M = 100, Pause = 101, through NumPad3 = 107. Names such as NumLock appear
        /// in both enums with different numbers, so casting a value from one enum to the other does
        /// not keep the same key.
        /// </summary>
        LED_M = 100, Pause, Home, OemOpenBrackets, Return, NumPad7, NumPad9, NumPad3,
        RES1 = 200, Scroll, Insert, P, Oem5, Next, RES2, NumPad2,
        G4 = 300, PrintScreen, Back, O, Oem7, End, Add, NumPad1,
        G3 = 400, F12, Oemplus, I, Oem1, Delete, NumPad6, Up,
        G2 = 500, F11, OemMinus, U, L, RShiftKey, NumPad5, Down,
        G1 = 600, F10, D0, Y, K, OemQuestion, NumPad4, Right,
        MR = 700, F9, D9, T, J, OemPeriod, RES3, NumPad0,
        F1 = 800, F8, D8, R, H, Oemcomma, RES4, Decimal,
        Escape = 900, F7, D7, E, G, M, RES5, Enter,
        RES6 = 1000, F6, D6, W, F, N, Left, RES7,
        RES8 = 1100, F5, D5, Q, D, B, RControlKey, RES9,
        RES10 = 1200, F4, D4, TAB, S, V, Apps, RES11,
        RES12 = 1300, F3, D3, Capital, A, C, RWin, RES13,
        RES14 = 1400, F2, D2, LShiftKey, Z, X, Alt_R, RES15,
        /// <summary>
        /// This is the last block: RES16 = 1500 through RES17 = 1507, the highest value.
        /// </summary>
        RES16 = 1500, Oemtilde, D1, LControlKey, LWin, LMenu, Space, RES17,
    }

}
