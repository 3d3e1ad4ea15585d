// Stand-in for the age-gate SDK (Terms): no dialog is shown; the session answers the game by the
// messages its code handles, on the objects that have them: initialising asks for the dialog
// (OnAgeVerificationPendingDialogDisplay), showing it answers OnAgeVerificationCriteriaMet or
// OnAgeVerificationCriteriaNotMet by the age the player gives (a host setting).
using UnityEngine;

public static class Terms
{
	public enum ComplianceLevel { COPPA }

	/// <summary>Host setting: the age the player gives at the age gate.</summary>
	public static int Age = 18;

	/// <summary>The youngest age that meets the criteria of the compliance level (COPPA: 13).</summary>
	const int MinimumAge = 13;

	static void Tell(string message)
	{
		Engine.Answer(() =>
		{
			foreach (GameObject o in Engine.SceneObjects()) Engine.SendMessage(o, message, "");
		});
	}

	public static void initialiseTermsSession(bool preCOPPA, bool useCustomSkin, ComplianceLevel level)
	{
		Tell("OnAgeVerificationPendingDialogDisplay");
	}

	public static void showTermsUI()
	{
		Engine.Output("[terms] age given: " + Age);
		Tell(Age >= MinimumAge ? "OnAgeVerificationCriteriaMet" : "OnAgeVerificationCriteriaNotMet");
	}

	public static void closeTermsSession() { }
}
