using System;

// The base of TimerGUI; no member of its own is used.
[Serializable]
public class TextureGUI
{
}
