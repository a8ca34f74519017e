/*
 * Boots the program and checks at timed waits that the loading text gains dots and that the
 * Loading level then gives way to MenuScene.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
	[Fact]
	public void LoadingTextGrowsADotEveryHalfSecondThenOpensTheMenu()
	{
		Host.Boot(1);
		TextMesh text = Play.Find("Text_Loading").GetComponent<TextMesh>();
		Assert.Equal("Loading.", text.text);
		Host.Wait(1.02f);
		Assert.Equal("Loading..", text.text);
		Host.Wait(0.5f);
		Assert.Equal("Loading...", text.text);
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Wait(1);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}
}
