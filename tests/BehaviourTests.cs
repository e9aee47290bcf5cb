/*
 * Drives a fresh save from program start into the demo level and checks what small scripts leave
 * on the way: orientation settings off and their component gone, the title fader going opaque,
 * loading pieces hidden in turn, the player's fader clearing, and a balloon that grows to full
 * size before it disappears.
 */
using UnityEngine;
using Xunit;

public class BehaviourTests
{
	[Fact]
	public void SmallBehavioursDoTheirPartOnTheWayIntoTheTutorial()
	{
		Game game = new Game();
		game.Do("wait 0.1");
		Assert.False(iPhoneSettings.verticalOrientation);
		Assert.False(iPhoneSettings.screenCanDarken);
		Assert.Null(game.title.GetComponent<ScreenOrientationInitialization>());
		Assert.NotNull(game.title.GetComponent<TitleScreenManager>());
		game.Do("wait 12", "tap 10 10", "tap 240 112", "wait 0.6");
		// 0.6 s after the button tap, the title fader's alpha is near half, and 0.8 s more makes
		// it fully opaque.
		Assert.InRange(game.title.fader.renderer.material.color.a, 0.4f, 0.6f);
		string loading = game.Do("wait 0.7", "wait 0.1");
		Assert.Equal(1, game.title.fader.renderer.material.color.a);
		Assert.Contains("shown=[LoadingText,Preload,MenuFader]", loading);
		Assert.Contains("shown=[LoadingText,MenuFader]", game.Do("wait 0.5"));
		string started = game.Do("wait 1.5");
		Assert.Contains("demo=yes shown=[LoadingText,ScreenFade]", started);
		Assert.Equal(1, game.player.fader.renderer.material.color.a);
		Assert.Contains("shown=[LoadingText,ScreenFade]", game.Do("wait 1.5"));
		Assert.True(game.player.fader.renderer.material.color.a < 1);
		Assert.Contains("shown=[]", game.Do("wait 0.6"));
		game.Until(() => GameObject.Find("Balloon1(Clone)") != null);
		Transform balloon = GameObject.Find("Balloon1(Clone)").transform;
		Assert.True(balloon.localScale.x < 0.5f);
		game.Do("wait 0.5");
		Assert.InRange(balloon.localScale.x, 0.95f, 1f);
		game.Do("wait 2.4");
		Assert.Null(GameObject.Find("Balloon1(Clone)"));
	}
}
