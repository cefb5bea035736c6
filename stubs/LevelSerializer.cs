// Stand-in for the save-game package. A checkpoint remembers only the loaded level, and Resume
// loads it again; restoring every field of every object, as the package does, would outgrow all
// its callers. [SerializeAll] only marks classes.
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class SerializeAllAttribute : Attribute { }

public static class LevelSerializer
{
	internal static string checkpoint;

	public static void Checkpoint() => checkpoint = Application.loadedLevelName;

	public static bool CanResume => checkpoint != null;

	public static void Resume() => Application.LoadLevel(checkpoint);
}
