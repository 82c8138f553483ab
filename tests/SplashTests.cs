/*
 * Checks that the splash screen shows the English logo, changes its Loading text within a quarter
 * second, and hides after three more seconds.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashCyclesLoadingTextThenHides()
	{
		Play.Start("Home", 0.3f);
		Assert.Equal("logo_en_bg", Play.Find("Splash/Logo_Bg").GetComponent<UITexture>().mainTexture.name);
		string first = Play.Text("Splash/Label");
		Host.Run(0.26f);
		Assert.NotEqual(first, Play.Text("Splash/Label"));
		Assert.StartsWith("Loading.", Play.Text("Splash/Label"));
		Host.Run(3f);
		Assert.False(Play.Shown("Splash"));
		Assert.Empty(Host.errors);
	}
}
