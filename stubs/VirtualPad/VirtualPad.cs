// Stand-in for the Xbox 360 controller, which these machines don't have: an SDL virtual game
// controller attached to the SDL library that MonoGame loaded, so GamePad.GetState reads it like a
// real pad. VirtualPad attaches, detaches, presses and releases it; StartupHook plays it from words
// on standard input when the program is started with DOTNET_STARTUP_HOOKS.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

public static unsafe class VirtualPad
{
    const int GameControllerType = 1;
    const uint JoystickSubsystem = 0x200;
    /// <summary>
    /// SDL maps a trigger's whole axis range onto 0 to 1, so a released trigger sits at the axis
    /// minimum, not at 0 (which reads as half pressed).
    /// </summary>
    const short TriggerPressed = short.MaxValue;
    const short TriggerReleased = short.MinValue;

    /// <summary>
    /// SDL's button numbers for a virtual game controller; the two triggers are axes 4 and 5.
    /// </summary>
    static readonly Dictionary<string, int> buttons = new Dictionary<string, int>
    {
        { "A", 0 }, { "B", 1 }, { "X", 2 }, { "Y", 3 }, { "Back", 4 }, { "Start", 6 },
        { "LeftShoulder", 9 }, { "RightShoulder", 10 },
    };
    static readonly Dictionary<string, int> triggers = new Dictionary<string, int>
    {
        { "LeftTrigger", 4 }, { "RightTrigger", 5 },
    };

    static IntPtr library;

    /// <summary>
    /// MonoGame keeps the SDL library it loaded in the internal Sdl class; the pad must be attached
    /// to that same copy.
    /// </summary>
    static IntPtr Export(string name)
    {
        if (library == IntPtr.Zero)
        {
            library = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }
        return NativeLibrary.GetExport(library, name);
    }

    /// <summary>
    /// True once the game has started SDL's joystick subsystem.
    /// </summary>
    public static bool SdlStarted
    {
        get { return ((delegate* unmanaged<uint, uint>)Export("SDL_WasInit"))(JoystickSubsystem) != 0; }
    }

    /// <summary>
    /// Plugs in a new pad with 6 axes and 15 buttons and returns its handle. The game sees it once
    /// its loop has read SDL's events.
    /// </summary>
    public static IntPtr Attach()
    {
        int index = ((delegate* unmanaged<int, int, int, int, int>)Export("SDL_JoystickAttachVirtual"))(GameControllerType, 6, 15, 0);
        if (index < 0)
        {
            throw new InvalidOperationException("SDL refused the virtual pad: " + Marshal.PtrToStringUTF8(((delegate* unmanaged<IntPtr>)Export("SDL_GetError"))()));
        }
        return ((delegate* unmanaged<int, IntPtr>)Export("SDL_JoystickOpen"))(index);
    }

    /// <summary>
    /// Unplugs the pad. SDL detaches by device index, which moves as other pads come and go, so
    /// the index is looked up from the pad's instance id.
    /// </summary>
    public static void Detach(IntPtr pad)
    {
        int id = ((delegate* unmanaged<IntPtr, int>)Export("SDL_JoystickInstanceID"))(pad);
        int count = ((delegate* unmanaged<int>)Export("SDL_NumJoysticks"))();
        for (int index = 0; index < count; index++)
        {
            if (((delegate* unmanaged<int, int>)Export("SDL_JoystickGetDeviceInstanceID"))(index) == id)
            {
                ((delegate* unmanaged<IntPtr, void>)Export("SDL_JoystickClose"))(pad);
                ((delegate* unmanaged<int, int>)Export("SDL_JoystickDetachVirtual"))(index);
                return;
            }
        }
    }

    /// <summary>
    /// Names the game's controls: A, B, X, Y, Back, Start, LeftShoulder, RightShoulder,
    /// LeftTrigger and RightTrigger.
    /// </summary>
    public static bool IsControl(string control)
    {
        return buttons.ContainsKey(control) || triggers.ContainsKey(control);
    }

    public static void Press(IntPtr pad, string control)
    {
        Set(pad, control, true);
    }

    public static void Release(IntPtr pad, string control)
    {
        Set(pad, control, false);
    }

    static void Set(IntPtr pad, string control, bool down)
    {
        if (buttons.TryGetValue(control, out int button))
        {
            ((delegate* unmanaged<IntPtr, int, byte, int>)Export("SDL_JoystickSetVirtualButton"))(pad, button, (byte)(down ? 1 : 0));
        }
        else if (triggers.TryGetValue(control, out int axis))
        {
            ((delegate* unmanaged<IntPtr, int, short, int>)Export("SDL_JoystickSetVirtualAxis"))(pad, axis, down ? TriggerPressed : TriggerReleased);
        }
        else
        {
            throw new ArgumentException("No such control: " + control);
        }
    }
}
