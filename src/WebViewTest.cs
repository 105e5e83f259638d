using UnityEngine;

/// <summary>
/// The more-games view on the persistent start object. While it shows, the pages ignore taps.
/// </summary>
public class WebViewTest : MonoBehaviour
{
	public static WebViewTest mee;
	public static bool ismoreGamesShowing;

	void Awake ()
	{
		mee = this;
		ismoreGamesShowing = false;
	}

	public void myStart ()
	{
		ismoreGamesShowing = true;
		print("more games view shows " + LoadXML.moreGamesLink);
	}

	public void hidWebView ()
	{
		ismoreGamesShowing = false;
		print("more games view hidden");
	}

	// The back key outside the view leaves the game.
	public void myStart2 ()
	{
		Application.Quit();
	}
}
