// A plain stand-in for the native two-button popup, a device's UI: it logs the dialog, keeps it as
// the open one, and the host answers it as the player would.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog
{
	public static MobileNativeDialog open;
	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message)
	{
		Debug.Log("dialog: " + title + ": " + message + " [YES/NO]");
		open = this;
	}

	/// <summary>Answers the open dialog, if any, and closes it.</summary>
	public static void Answer(MNDialogResult result)
	{
		MobileNativeDialog dialog = open;
		open = null;
		if (dialog != null && dialog.OnComplete != null) dialog.OnComplete(result);
	}
}
