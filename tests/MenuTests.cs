/*
 * Checks the Home scene's menu scripts. Play saves the chosen mode and loads that mode's scene.
 * Mute flips the volume, the Muted pref and the icon. In the exit dialog, No keeps Home and Yes
 * asks the engine to quit. Each scene load is checked a frame later, since a load takes effect
 * only at the end of a frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Home menu's mode buttons, mute and the exit dialog.</summary>
public class MenuTests : Play
{
    [Fact]
    public void AModeButtonSavesTheModeAndLoadsItsScene()
    {
        Engine.Open("Home");
        Frames(1);
        Find<UIAllScript>("UI").Play(1);
        Frames(1);
        Assert.Equal("mode", Engine.ActiveScene);
        // Mode 1 leads to the mode scene, and the call below shows that mode 3 leads to Hard.
        Assert.Equal(1, PlayerPrefs.GetInt("mode"));

        Engine.Open("Home");
        Find<UIAllScript>("UI").Play(3);
        Frames(1);
        Assert.Equal("Hard", Engine.ActiveScene);
        Assert.Equal(3, PlayerPrefs.GetInt("mode"));
    }

    [Fact]
    public void MuteTogglesTheVolumeAndIcon()
    {
        Engine.Open("Home");
        Frames(1);
        UnMute sound = Find<UnMute>("Sound");
        Image icon = sound.musicToggleButton.GetComponent<Image>();
        // With the prefs cleared, the icon starts on the music-on sprite.
        Assert.Same(sound.musicOnSprite, icon.sprite);

        sound.mute();
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Muted"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Same(sound.musicOffSprite, icon.sprite);

        // The second call undoes the first, bringing the volume back to 1 and the on sprite back.
        sound.mute();
        Frames(1);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Same(sound.musicOnSprite, icon.sprite);
    }

    [Fact]
    public void ExitYesQuitsAndNoGoesHome()
    {
        Engine.Open("Home");
        Frames(1);
        ExitScript exit = Find<ExitScript>("ExitDialog");
        exit.No();
        Frames(1);
        Assert.Equal("Home", Engine.ActiveScene);
        Assert.False(Engine.QuitRequested);

        // The dialog is looked up again after No's frame instead of reusing exit. Yes sets
        // QuitRequested without a frame and saves onlyone as 5.
        Find<ExitScript>("ExitDialog").Yes();
        Assert.True(Engine.QuitRequested);
        Assert.Equal(5, PlayerPrefs.GetInt("onlyone"));
    }
}
