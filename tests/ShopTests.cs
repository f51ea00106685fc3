/*
 * Tests for buying a bird in the shop. OpenShop attaches a BuyScript and fills avatar1 to avatar13
 * and NotEgg itself. A purchase with exactly 50 eggs succeeds, and one with 49 eggs fails.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop sells a bird for 50 eggs, and the Tezz mode flies it.</summary>
public class ShopTests : Play
{
    static BuyScript OpenShop()
    {
        BuyScript shop = new GameObject("Shop").AddComponent<BuyScript>();
        for (int i = 1; i <= 13; i++)
        {
            // The slots are set by field name through reflection, so every avatarN field from 1 to
            // 13 must exist and be public.
            typeof(BuyScript).GetField("avatar" + i).SetValue(shop, new GameObject("Slot" + i));
        }
        // NotEgg needs a Text component so the refusal message can be read back.
        shop.NotEgg = new GameObject("NotEgg").AddComponent<Text>();
        Frames(1);
        return shop;
    }

    [Fact]
    public void ABoughtBirdIsTheOneTheTezzModeFliesAlone()
    {
        PlayerPrefs.SetInt("TotalGoldTg", 50);
        BuyScript shop = OpenShop();
        shop.ChooseBird(9);
        shop.Buyyyy();
        Frames(1);
        // The balance goes from 50 to 0, so the bird costs exactly 50 eggs.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalGoldTg"));
        Assert.False(shop.avatar10.activeSelf);
        Assert.True(shop.avatar9.activeSelf);

        Engine.Open("mode");
        Frames(1);
        SwitchBirdTez bird = Find<SwitchBirdTez>("Bbird");
        // Every public avatar field is read by reflection, and only the non-null active ones are
        // kept.
        GameObject[] shown = typeof(SwitchBirdTez).GetFields().Where(f => f.Name.StartsWith("avatar"))
            .Select(f => (GameObject)f.GetValue(bird)).Where(avatar => avatar != null && avatar.activeSelf).ToArray();
        Assert.Equal(new[] { bird.avatar10 }, shown);
        Tap();
        ParkBird(new Vector2(-2f, 5f));
        Frames(180);
        // After a tap and 180 frames with the bird placed at (-2, 5), the game is still in the
        // mode scene.
        Assert.Equal("mode", Engine.ActiveScene);
    }

    [Fact]
    public void TooFewEggsBuyNothingAndTheFlownBirdStays()
    {
        PlayerPrefs.SetInt("BlackBirdOpt", 5);
        // 49 eggs is one short of the price.
        PlayerPrefs.SetInt("TotalGoldTg", 49);
        BuyScript shop = OpenShop();
        shop.ChooseBird(6);
        shop.Buyyyy();
        Frames(1);
        Assert.Equal(49, PlayerPrefs.GetInt("TotalGoldTg"));
        Assert.Equal("NOT ENOUGH EGG", shop.NotEgg.text);
        Assert.True(shop.avatar7.activeSelf);
        // BlackBirdOpt is still the preset 5, so the failed purchase leaves the flown bird
        // unchanged.
        Assert.Equal(5, PlayerPrefs.GetInt("BlackBirdOpt"));
    }
}
