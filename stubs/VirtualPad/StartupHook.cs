// Stand-in for a player at the Xbox 360 controller: loaded by DOTNET_STARTUP_HOOKS, it waits for
// the game to start SDL, attaches a VirtualPad, then presses the controls named on standard input,
// one word a control (for example "A A Y"), until the input ends.
using System;
using System.Threading;

internal class StartupHook
{
    /// <summary>
    /// Long enough for the game to read a press while it still polls pads one to four in turn, one
    /// a frame, and to read the release before the next press.
    /// </summary>
    const int HoldMilliseconds = 200;

    public static void Initialize()
    {
        Thread player = new Thread(Play);
        player.IsBackground = true;
        player.Start();
    }

    static void Play()
    {
        while (!VirtualPad.SdlStarted)
        {
            Thread.Sleep(50);
        }
        IntPtr pad = VirtualPad.Attach();
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            foreach (string word in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!VirtualPad.IsControl(word))
                {
                    Console.Error.WriteLine("Not a control: " + word);
                    continue;
                }
                VirtualPad.Press(pad, word);
                Thread.Sleep(HoldMilliseconds);
                VirtualPad.Release(pad, word);
                Thread.Sleep(HoldMilliseconds);
            }
        }
    }
}
