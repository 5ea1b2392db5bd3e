// Stand-in for the mobile native dialog plug-in. There is no native UI here: the dialog is printed,
// and no answer comes back.
using System;

public enum MNDialogResult
{
    YES,
    NO,
}

public class MobileNativeDialog
{
#pragma warning disable CS0067 // no native UI answers here
    public event Action<MNDialogResult> OnComplete;
#pragma warning restore CS0067

    public MobileNativeDialog(string p_title, string p_message)
    {
        Console.WriteLine("[dialog] " + p_title + ": " + p_message + " [YES] [NO]");
    }
}
