/*
 * xUnit tests that drive the real Sahne and Kontrol frame by frame and check object states and
 * saved values. The constructor resets the saved values, held keys, the pending level and the
 * opened addresses before each test. The Oyna helper builds a scene and starts a round. Bitir ends
 * a round by setting Kontrol's statics and running one frame. Statics that are not reset, such as
 * Ads.adt, are compared against values captured at the start of a test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing that scene OYun does, through the scene as the host builds and runs
/// it. The tests share Kontrol's statics and the saved values, so they run one at a time, each
/// from cleared values; the stand-in keeps them in memory, apart from the player's saved file.
/// </summary>
public class KontrolTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this reset runs before every test.
    /// </summary>
    public KontrolTests()
    {
        PlayerPrefs.DeleteAll();
        Input.held.Clear();
        Application.levelToLoad = null;
        Application.openedURLs.Clear();
    }

    /// <summary>
    /// This is the same pair of calls as the console's play command. The round itself begins only
    /// after about half a second of frames.
    /// </summary>
    static Sahne Oyna()
    {
        var sahne = new Sahne();
        sahne.kontrol.Oyna();
        sahne.kontrol.engeleueatrue();
        return sahne;
    }

    /// <summary>
    /// Update sees the ending only on the frame after these statics are set.
    /// </summary>
    static void Bitir(Sahne sahne, int skor)
    {
        Kontrol.skor = skor;
        Kontrol.bitti = true;
        sahne.Kare();
    }

    /// <summary>
    /// Throws if the object has no SpriteRenderer or no sprite.
    /// </summary>
    static string Cizim(GameObject g) => g.GetComponent<SpriteRenderer>().sprite.name;

    [Fact]
    public void FirstLaunchWritesDefaultsAndShowsCharacterZero()
    {
        var k = new Sahne().kontrol;

        // These are the defaults a first Start is expected to write when no saved values exist.
        foreach (var (key, value) in new[] { ("totalskor", 0), ("invited", 0), ("ses", 0), ("yuksekskor", 0), ("c0", 1), ("c1", 0), ("c4", 0) })
        {
            Assert.True(PlayerPrefs.HasKey(key));
            Assert.Equal(value, PlayerPrefs.GetInt(key));
        }
        Assert.Equal(1f, PlayerPrefs.GetFloat("hassas"));
        Assert.Equal((1f, 1f), (k.hassasbar.value, k.scrollrects.localScale.y));
        Assert.True(k.menukarakter[0].activeSelf);
        Assert.True(k.menukarakter[0].GetComponent<Animator>().enabled);
        Assert.False(k.menukarakter[1].activeSelf);
        Assert.Equal("kilit1", Cizim(k.menukarakter[1]));
        Assert.Equal("ses0", k.sesbutonimage.sprite.name);
    }

    [Fact]
    public void OpeningAppliesSavedValuesAndUnlocksFromHighScoreOrInvitation()
    {
        // Values must be saved before the scene is built, because Start reads them.
        PlayerPrefs.SetInt("yuksekskor", 12);
        PlayerPrefs.SetInt("invited", 1);
        PlayerPrefs.SetInt("ses", 2);
        PlayerPrefs.SetFloat("hassas", 1.5f);
        var k = new Sahne().kontrol;

        Assert.Equal(1.5f, k.hassasbar.value);
        Assert.Equal(1.5f, k.scrollrects.localScale.y);
        // With a high score of 12 and an invitation, characters 0 to 2 are expected to be unlocked
        // and 3 and 4 to stay locked.
        Assert.Equal(new[] { 1, 1, 1, 0, 0 }, Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetInt("c" + i)));
        Assert.Equal("karakter2", Cizim(k.menukarakter[2]));
        Assert.Equal("kilit3", Cizim(k.menukarakter[3]));
        Assert.False(k.menukarakter[3].GetComponent<Animator>().enabled);
        Assert.Equal("ses2", k.sesbutonimage.sprite.name);
        Assert.True(k.oyunses.mute && k.yanmases.mute && k.catlakses.mute);
    }

    [Fact]
    public void PlayStartsRoundAfterHalfSecondAndSlidesInWithinOne()
    {
        PlayerPrefs.SetInt("ses", 1);
        var sahne = new Sahne();
        var k = sahne.kontrol;
        // The obstacle is moved off its start so the test can check that Oyna puts it back at x
        // 10.
        k.engeller[0].position = new Vector3(3, 0, 0);
        Kontrol.skor = 7;
        k.Oyna();
        k.engeleueatrue();

        Assert.Equal(10f, k.engeller[0].position.x);
        Assert.Equal(k.topsol.transform.position.y, k.Lfinger.transform.position.y);
        Assert.Equal(0, Kontrol.skor);
        // After 0.4 s (24 frames) no round has started; 0.2 s more (36 frames in total) passes the
        // half-second mark.
        sahne.Bekle(0.4f);
        Assert.False(Kontrol.oyunda);
        sahne.Bekle(0.2f);
        Assert.True(Kontrol.oyunda);
        Assert.False(k.basui.activeSelf || k.mb.gameObject.activeSelf);
        Assert.True(k.oyunui.activeSelf);
        Assert.False(k.split_b.enabled);
        Assert.True(k.oyunses.volume < 0.5f);
        // At 1.1 s in total the slide-in is expected to be complete.
        sahne.Bekle(0.5f);
        Assert.True(k.split_b.enabled);
        Assert.Equal((-1f, 10f), (k.engelalt[5].localPosition.y, k.engelust[5].localPosition.y));
        Assert.Equal((-5f, 5f), (k.topsol.transform.localPosition.x, k.topsag.transform.localPosition.x));
    }

    [Fact]
    public void PlayDuringASlideStartsNoRound()
    {
        var sahne = Oyna();
        // 1.1 s covers the start and the slide-in, so the round ends during play. Oyna is then
        // called while the slide-out is under way.
        sahne.Bekle(1.1f);
        Bitir(sahne, 3);
        sahne.kontrol.Oyna();
        sahne.Bekle(1);

        Assert.False(Kontrol.oyunda);
        Assert.True(sahne.kontrol.basui.activeSelf);
    }

    [Fact]
    public void SlidersSetBallHeightsAndHintsFollow()
    {
        var k = new Sahne().kontrol;
        // Slider heights 85 and -85 are expected to put the balls, and the hints that follow them,
        // at heights 10 and 0.
        k.ksol.anchoredPosition = new Vector2(0, 85);
        k.SolTopHareket();
        k.ksag.anchoredPosition = new Vector2(0, -85);
        k.SagTopHareket();

        Assert.Equal((10f, 10f), (k.topsol.transform.position.y, k.Lfinger.transform.position.y));
        Assert.Equal((0f, 0f), (k.topsag.transform.position.y, k.Rfinger.transform.position.y));
    }

    [Fact]
    public void HeldSideHintFadesAndReturnsToHalfInPlayBothFadeInMenu()
    {
        var sahne = new Sahne();
        sahne.Bekle(1);
        // In the menu, both hints are expected to fade to nearly zero within a second.
        Assert.True(sahne.kontrol.Lfinger.color.a < 0.01f && sahne.kontrol.Rfinger.color.a < 0.01f);

        sahne = Oyna();
        sahne.Bekle(1);
        sahne.kontrol.L(true);
        sahne.Bekle(1);
        Assert.True(sahne.kontrol.Lfinger.color.a < 0.01f);
        // A range is used because the fade only approaches its target value.
        Assert.InRange(sahne.kontrol.Rfinger.color.a, 0.49f, 0.51f);
        sahne.kontrol.L(false);
        sahne.Bekle(1);
        Assert.InRange(sahne.kontrol.Lfinger.color.a, 0.49f, 0.51f);
    }

    [Fact]
    public void NightFallsTwentySecondsIntoPlayAndHoldsTwentyMore()
    {
        var sahne = Oyna();
        var k = sahne.kontrol;
        // Day holds at 19.9 s. By 24.9 s night has fallen, it still holds at 39.4 s, and by 44.4 s
        // day is back.
        sahne.Bekle(19.9f);
        Assert.Equal(1f, k.gunduz.color.a);
        sahne.Bekle(5);
        Assert.True(k.gunduz.color.a < 0.15f && k.gece.color.a > 0.85f);
        sahne.Bekle(14.5f);
        Assert.True(k.gece.color.a > 0.85f);
        sahne.Bekle(5);
        Assert.True(k.gunduz.color.a > 0.85f && k.gece.color.a < 0.15f);
    }

    [Fact]
    public void RoundEndScoresUnlocksCountsAdsAndSlidesOut()
    {
        var sahne = Oyna();
        var k = sahne.kontrol;
        // Ads.adt is static and never reset, so only its change is checked.
        int reklamlar = Ads.adt;
        // 25 s of play reaches night, which lets the test check that ending the round restores
        // day.
        sahne.Bekle(25);
        Bitir(sahne, 12);
        sahne.Bekle(0.5f);

        Assert.Single(k.yanmases.played);
        Assert.Equal("SCORE: 12", k.bitiskor.text);
        Assert.Equal("HighScore:12", k.yuksekskor.text);
        // With the thresholds 10 and 25 set in Kur, a score of 12 unlocks c1 but not c2.
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("c1"), PlayerPrefs.GetInt("c2")));
        Assert.Equal(reklamlar + 1, Ads.adt);
        Assert.True(k.basui.activeSelf && k.skorlar.activeSelf);
        Assert.False(k.oyunui.activeSelf);
        Assert.Equal((-5f, 16f), (k.engelalt[5].localPosition.y, k.engelust[5].localPosition.y));
        Assert.Equal((-12f, 12f), (k.topsol.transform.localPosition.x, k.topsag.transform.localPosition.x));
        Assert.Equal((1f, 0f), (k.gunduz.color.a, k.gece.color.a));

        // With reklam at 1 the ad count must not grow. The lower high score of 5 checks that a
        // score of 3 does not replace it.
        PlayerPrefs.SetInt("reklam", 1);
        PlayerPrefs.SetInt("yuksekskor", 5);
        k.Oyna();
        k.engeleueatrue();
        sahne.Bekle(1.1f);
        Bitir(sahne, 3);

        Assert.Equal(5, PlayerPrefs.GetInt("yuksekskor"));
        // 12 from the first round plus 3 from the second gives 15.
        Assert.Equal("totalscore:15", k.totalskorc.text);
        Assert.Equal(1, PlayerPrefs.GetInt("c1"));
        Assert.Equal(reklamlar + 1, Ads.adt);
    }

    [Fact]
    public void MenuButtonBringsPanelsBackAndHidesLockLabels()
    {
        var sahne = Oyna();
        var k = sahne.kontrol;
        sahne.Bekle(1.1f);
        Bitir(sahne, 1);
        k.KarakterSecme(1);
        k.menubutonanim();

        Assert.True(k.mb.gameObject.activeSelf && k.karakterpanel.gameObject.activeSelf && k.menukarakter[1].activeSelf);
        Assert.DoesNotContain(k.karakterskorsprite, g => g.activeSelf);
        // At 0.25 s the panels are partway through moving; by 0.55 s they are expected to rest at
        // their final positions.
        sahne.Bekle(0.25f);
        Assert.InRange(k.mb.anchoredPosition.y, -10, 0);
        Assert.InRange(k.skorlar.transform.localPosition.y, -900, -500);
        sahne.Bekle(0.3f);
        Assert.Equal((0f, 2f), (k.mb.anchoredPosition.y, k.karakterpanel.anchoredPosition.y));
        Assert.Equal((-900f, 0.5f), (k.skorlar.transform.localPosition.y, k.mkaraktert.localPosition.y));
    }

    [Fact]
    public void RetryLoadsOYunAgainWithSavedValues()
    {
        var sahne = new Sahne();
        var eski = sahne.kontrol;
        // Two presses set sound mode 2, which is saved and expected to survive the reload.
        eski.ses(true);
        eski.ses(true);
        eski.Tekrar();
        Assert.Equal("OYun", Application.levelToLoad);
        // This frame performs the reload that Tekrar requested.
        sahne.Kare();

        Assert.NotSame(eski, sahne.kontrol);
        Assert.Equal("ses2", sahne.kontrol.sesbutonimage.sprite.name);
        Assert.True(sahne.kontrol.oyunses.mute);
    }

    [Fact]
    public void CharacterArrowsWrapAndLockedOnesKeepBallsOnCharacterZero()
    {
        PlayerPrefs.SetInt("yuksekskor", 10);
        var k = new Sahne().kontrol;
        // Going back from 0 wraps to 4. With a high score of 10, character 4 is locked, so its
        // label shows and the balls keep character 0.
        k.KarakterSecme(-1);
        Assert.Equal(4, k.karaktersayi);
        Assert.True(k.karakterskorsprite[4].activeSelf);
        Assert.False(k.menukarakter[4].GetComponent<Animator>().enabled);
        Assert.Equal("karakter0", k.topsol.sprite.name);

        // Stepping forward twice goes from 4 to 0 and then to 1, which a score of 10 unlocks.
        k.KarakterSecme(1);
        k.KarakterSecme(1);
        Assert.Equal(1, k.karaktersayi);
        Assert.True(k.menukarakter[1].GetComponent<Animator>().enabled);
        Assert.Equal(("karakter1", "karakter1"), (k.topsol.sprite.name, k.topsag.sprite.name));
    }

    [Fact]
    public void SoundButtonCyclesModesAndMutesInModeTwo()
    {
        var k = new Sahne().kontrol;
        // Select is lazy: each press happens when ToArray enumerates it, once per element and in
        // order.
        var modlar = Enumerable.Range(0, 3).Select(_ =>
        {
            k.ses(true);
            return (PlayerPrefs.GetInt("ses"), k.sesbutonimage.sprite.name, k.oyunses.mute, k.yanmases.mute, k.catlakses.mute);
        });

        // Presses cycle the mode 0 to 1 to 2 to 0, and all three sources are muted only in mode 2.
        Assert.Equal(new[] { (1, "ses1", false, false, false), (2, "ses2", true, true, true), (0, "ses0", false, false, false) }, modlar.ToArray());
    }

    [Fact]
    public void SensitivityButtonsAndSliderSetScaleAndSaveClampedValue()
    {
        PlayerPrefs.SetFloat("hassas", 1);
        var k = new Sahne().kontrol;
        // Starting from 1, a step of 0.25 gives 1.25; the next step of 5 is clamped to 2.
        k.hassasbuton(0.25f);
        Assert.Equal((1.25f, 1.25f), (k.scrollrects.localScale.y, PlayerPrefs.GetFloat("hassas")));
        k.hassasbuton(5);
        Assert.Equal((2f, 2f), (k.scrollrects.localScale.y, PlayerPrefs.GetFloat("hassas")));

        k.hassasbar.value = 0.75f;
        // The slider's value is read by Hassaslik, so the value must be set before the call.
        k.Hassaslik();
        Assert.Equal((0.75f, 0.75f), (k.scrollrects.localScale.y, PlayerPrefs.GetFloat("hassas")));
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        var k = new Sahne().kontrol;
        k.RateUs();
        k.Facebook();
        k.Twitter();

        // The addresses are recorded in call order, one for each link button.
        Assert.Equal(3, Application.openedURLs.Count);
        Assert.Contains("play.google.com", Application.openedURLs[0]);
        Assert.Contains("facebook.com", Application.openedURLs[1]);
        Assert.Contains("twitter.com", Application.openedURLs[2]);
    }

    [Fact]
    public void HoldingDClearsSavedValues()
    {
        var sahne = new Sahne();
        Input.held.Add(KeyCode.D);
        // D counts as held for this one frame; the next test's constructor releases it.
        sahne.Kare();

        Assert.False(PlayerPrefs.HasKey("totalskor") || PlayerPrefs.HasKey("c0"));
    }
}
