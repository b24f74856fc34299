using UnityEngine;
using Xunit;

public class WhaleMenuTests : World
{
	[Fact]
	public void J5_MusicMutesAndComesBack()
	{
		Load(1);
		var menu = Find<MainMenu>();
		menu.soundClickOn();
		Engine.Frame();
		Assert.Equal(0, menu.Music.volume);
		Assert.True(menu.SoundOff.activeSelf);
		Assert.False(menu.SoundOn.activeSelf);
		menu.soundClickOff();
		Engine.Frame();
		Assert.Equal(1, menu.Music.volume);
		Assert.False(menu.SoundOff.activeSelf);
		Assert.True(menu.SoundOn.activeSelf);
	}
}
