// The rules that the jobs rest on, through the game's own code as the scenes join it.
using System;
using System.Collections;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void CalcolaSistemi_gives_lowest_and_highest_win_for_each_number_of_wrong_events()
    {
        // Both tests start with Engine.Reset, because the later assertions depend on a fresh
        // state, such as okShowAD still being 0 after the first ad call.
        Engine.Reset();
        // calcolaSistema is given the GameObject rather than the component, so StrSistemaInfo has
        // to be attached to it first.
        GameObject info = new GameObject("INFO_SYSTEM");
        StrSistemaInfo sys = info.AddComponent<StrSistemaInfo>();
        // Six events are added, each with the same value of 1.5, so any two combinations of the
        // same size pay alike.
        for (int i = 1; i <= 6; i++)
        {
            sys.addEvento(i, "Evento " + i, 1.5f);
        }
        sys.setNumeroEventi(6);
        sys.setTipoSistema(600);
        sys.setImportoSc(2);
        // The result is keyed by the number of wrong events. Each value is a float pair: the
        // lowest win, then the highest.
        Hashtable wins = CalcolaSistemi.calcolaSistema(info);
        Assert.Equal(3, sys.getNumeroScomm());
        Assert.Equal(new float[] { 30.375f, 30.375f }, (float[])wins[0]);
        Assert.Equal(new float[] { 10.125f, 10.125f }, (float[])wins[1]);
        // With two wrong events the lowest win drops to 0, while the highest still equals the
        // one-wrong value.
        Assert.Equal(new float[] { 0f, 10.125f }, (float[])wins[2]);
        // With three or more wrong events, no combination pays at all.
        for (int wrong = 3; wrong < 6; wrong++)
        {
            Assert.Equal(new float[] { 0f, 0f }, (float[])wins[wrong]);
        }
    }

    [Fact]
    public void MgrAd_goes_on_when_ready_and_shows_at_most_once_in_15_minutes()
    {
        Engine.Reset();
        // The first call only gets the ad ready, so the flag stays 0. The second call is the one
        // that shows it.
        MgrAd.ShowRewardedAd();
        Assert.Equal(0, PlayerPrefs.GetInt("okShowAD"));
        MgrAd.ShowRewardedAd();
        Assert.Equal(MgrAd.ISOK, PlayerPrefs.GetInt("okShowAD"));
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("timeLastView"));
        // A view ten minutes ago is still inside the 15-minute window, so the stored time must
        // stay the same.
        string tenMinutesAgo = DateTime.Now.AddMinutes(-10).ToString();
        PlayerPrefs.SetString("timeLastView", tenMinutesAgo);
        MgrAd.ShowRewardedAd();
        Assert.Equal(tenMinutesAgo, PlayerPrefs.GetString("timeLastView"));
        // Twenty minutes is past the window, so the ad shows again and the time is reset to now.
        // The check allows a minute of slack.
        PlayerPrefs.SetString("timeLastView", DateTime.Now.AddMinutes(-20).ToString());
        MgrAd.ShowRewardedAd();
        Assert.True(DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("timeLastView")) < TimeSpan.FromMinutes(1));
    }
}
