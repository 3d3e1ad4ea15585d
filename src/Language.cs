/*
 * Integer codes 1 to 12 name twelve languages; no constant uses 0, so a selection of 0 matches
 * none of them.
 */
using UnityEngine;

// Languages, as GameControl.languageSelection numbers them
public static class Language {
	public const int English = 1;
	public const int Spanish = 2;
	public const int French = 3;
	public const int German = 4;
	public const int Italian = 5;
	public const int Catalan = 6;
	public const int Portuguese = 7;
	public const int Russian = 8;
	public const int Dutch = 9;
	public const int Japanese = 10;
	public const int Korean = 11;
	public const int Chinese = 12;
}
