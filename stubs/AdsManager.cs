// Stand-in for the ad service: it shows no ad, each call writes its name.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	static void Write ([CallerMemberName] string call = null)
	{
		Console.WriteLine ("ads: " + call);
	}

	public void Nativealargedestroy () { Write (); }
	public void Nativeamediumdestroy () { Write (); }
	public void NativeaSmalldestroy () { Write (); }
	public void NativeaSmalldestroycenter () { Write (); }
	public void LevelPauseddd () { Write (); }
	public void nativeaddsmall () { Write (); }
	public void nativeaddLarge () { Write (); }
	public void nativeaddsmallcenter () { Write (); }
}
