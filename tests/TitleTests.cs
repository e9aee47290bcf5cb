using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleIntroPlaysThenLoopsThePrompt()
	{
		Game game = new Game("recordKills=12 recordLevel=3");
		Assert.Contains("clips=[start] menu=[] records= ", game.Do("wait 3"));
		Assert.True(game.title.introTheme.isPlaying);
		string splat = game.Do("wait 1.1");
		Assert.Contains("title=10.1 clips=[start] menu=[] records=12 3 ", splat);
		Assert.True(game.title.splatSound.isPlaying);
		Assert.Contains("title=15.0 clips=[start,prompt]", game.Do("wait 8"));
		Assert.Contains("title=15.0 clips=[start,prompt]", game.Do("wait 5"));
	}
}
