using UnityEngine;
using Xunit;

/// <summary>The start overlay, the pulse, the swing and the mirrored camera.</summary>
public class EffectTests : Play
{
    [Fact]
    public void TheStartOverlayHoldsTimeUntilTheFirstTap()
    {
        Engine.Open("GameScene");
        Frames(5);
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(GameObject.Find("Ground"));

        Tap();
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("Ground"));
    }

    [Fact]
    public void PulseAndSwingFollowTheirCurvesPastTheLastKey()
    {
        Engine.Open("Home");
        Engine.Frame(1.25f);
        // The pulse ping-pongs back to 0.75 on its curve, the swing loops round to 0.25.
        Assert.Equal(1.15f, GameObject.Find("PlayButton").transform.localScale.x, 3);
        Assert.Equal(-10f, GameObject.Find("Logo").transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void TheHardCameraMirrorsEachFrameWithoutBuildingUp()
    {
        PlayerPrefs.SetInt("mode", 3);
        Engine.Open("Hard");
        Frames(3);
        Camera cam = Find<Camera>("Main Camera");
        Assert.Equal(-1f, cam.projectionMatrix[0, 0]);
        Assert.Equal(1f, cam.projectionMatrix[1, 1]);
        Assert.False(GL.invertCulling);
    }
}
