using UnityEngine;
using Xunit;

public class SoundTests : Fresh
{
	[Fact]
	public void FirstLaunchIsOnAndEachTapFlipsVolumeTextureAndStoredSetting()
	{
		GameObject button = new GameObject("SoundSet");
		button.transform.position = new Vector3(0.05f, 0.05f, 0);
		GUITexture texture = button.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, 256, 64);
		SoundOnOff sound = button.AddComponent<SoundOnOff>();
		sound.onTexture = new Texture2D(1, 1);
		sound.OffTexture = new Texture2D(1, 1);
		Wait(0.1f);
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(sound.onTexture, texture.texture);

		Input.mousePosition = new Vector3(100, 70, 0);
		Input.mouseDown = true;
		Wait(0.02f);
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(sound.OffTexture, texture.texture);
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));

		Wait(0.02f);
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(sound.onTexture, texture.texture);
	}
}
