// Stand-in for the native dialog plugin (MobileNativeMessage, MobileNativeDialog, MNDialogResult):
// the open dialog is printed and waits until the host presses one of its buttons.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO }

public class MobileNativeMessage
{
    public event Action OnComplete;

    public MobileNativeMessage(string title, string message)
    {
        Debug.Log("dialog: " + title + " / " + message + " [ok]");
        EngineHost.OpenDialog = _ => OnComplete?.Invoke();
    }
}

public class MobileNativeDialog
{
    public event Action<MNDialogResult> OnComplete;

    public MobileNativeDialog(string title, string message, string yes, string no)
    {
        Debug.Log("dialog: " + title + " / " + message + " [" + yes + "] [" + no + "]");
        EngineHost.OpenDialog = first => OnComplete?.Invoke(first ? MNDialogResult.YES : MNDialogResult.NO);
    }
}
