// One test a job of shared/JOBS.md, driven through the example's scenes as a person drives them.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts the static Engine and Player state anew through Player.Start or Engine.Reset,
/// so the assembly runs the tests one at a time.
/// </summary>
public class JobTests
{
    /// <summary>
    /// This holds the last text from Player.Show. Click and Type read control numbers from it, so
    /// each of them refreshes it after its command.
    /// </summary>
    private string screen;

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a new folder from
    /// CreateTempSubdirectory.
    /// </summary>
    public JobTests()
    {
        // The saved systems go to a folder of the tests' own.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("sistemi-").FullName);
    }

    /// <summary>
    /// With one-second frames, Intro's three seconds pass in three frames. Run returns once no
    /// active behaviour defines Update, and Show then numbers the reached screen's controls.
    /// </summary>
    private void Open()
    {
        Player.Start("Intro");
        Player.Run(() => 1f);
        screen = Player.Show();
    }

    private void Click(string label)
    {
        // The pattern matches a whole line: the number, an optional ( ) or (x), then exactly the
        // label, escaped so that its brackets are literal. Because of $, Click("6") finds [n] 6
        // but not a line reading 6 Terzine, and the first matching line wins. Expected texts
        // written with \n hold where Environment.NewLine is \n.
        Match button = Regex.Match(screen, @"^\[(\d+)\] (\(.\) )?" + Regex.Escape(label) + "$", RegexOptions.Multiline);
        Assert.True(button.Success, label + " is not on the screen:\n" + screen);
        Assert.True(Player.Command(button.Groups[1].Value));
        screen = Player.Show();
    }

    // Types into the screen's input field k (from 0).
    private void Type(int k, string text)
    {
        // Command splits only at the first space, so the text may contain spaces. An empty text
        // leaves a trailing space, which Trim removes, and Command then clears the field.
        Assert.True(Player.Command(Regex.Matches(screen, @"\[(\d+)\] «")[k].Groups[1].Value + " " + text));
        screen = Player.Show();
    }

    /// <summary>
    /// This assumes the stake is the first input field on the type screen.
    /// </summary>
    private void NewSystem(string type, string stake, string events = "6")
    {
        Open();
        Click("Nuovo sistema");
        Click(events);
        Click("Avanti");
        Click(type);
        Type(0, stake);
        Click("Avanti");
    }

    /// <summary>
    /// Four steps back from the summary: system type, events, number of events, main menu.
    /// </summary>
    private void BackToMenu()
    {
        Click("Indietro");
        Click("Indietro");
        Click("Indietro");
        Click("Indietro");
    }

    [Fact]
    public void Intro_opens_the_main_menu_after_three_seconds()
    {
        // Frame runs Settle after the updates, so the change shows in the same frame. After 1 +
        // 1.5 = 2.5 seconds Intro remains, and the further 0.5 that reaches 3 loads MainMenu.
        Player.Start("Intro");
        Engine.Frame(1f);
        Engine.Frame(1.5f);
        Assert.Equal("Intro", Engine.scene);
        Engine.Frame(0.5f);
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void Main_menu_opens_new_and_load_destroys_the_old_system_and_exits()
    {
        Open();
        Click("Carica sistema");
        Assert.Contains("Carica Sistema", screen);
        Click("Indietro");
        Click("Nuovo sistema");
        Click("6");
        Assert.NotNull(GameObject.Find("INFO_SYSTEM"));
        Click("Indietro");
        Click("Indietro");
        Assert.Null(GameObject.Find("INFO_SYSTEM"));
        Click("Esci");
        // Only Application.Quit sets Engine.quit, so Esci must reach it.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Main_menu_without_a_ready_ad_says_there_is_no_connection()
    {
        // There is no Register and no Settle here. Reset left the ad uninitialised, and Command
        // settles only after the click, so no Start has run yet. The null scene shows that no load
        // followed.
        Engine.Reset();
        Scenes.MainMenuScene();
        screen = Player.Show();
        Click("Nuovo sistema");
        Assert.Contains("Connessione Internet Assente !", screen);
        Assert.Null(Engine.scene);
    }

    [Fact]
    public void Number_of_events_opens_that_many_rows()
    {
        Open();
        Click("Nuovo sistema");
        Click("12");
        // Twelve rows take fields 1 to 24 in pairs, so row 12 holds [23] and [24], that is 2×12−1
        // and 2×12.
        Assert.Contains("12)  [23] «Evento 12»  [24] «1.5»", screen);
        Click("Indietro");
        Click("Indietro");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void Events_are_kept_in_the_system_and_shown_again()
    {
        Open();
        Click("Nuovo sistema");
        Click("6");
        Assert.Contains("1)  [1] «Evento 1»  [2] «1.5»", screen);
        // Fields k = 2 and k = 3 are [3] and [4], the second row's description and quota, and they
        // are read back as event 2.
        Type(2, "Milan - Inter");
        Type(3, "2.25");
        Click("Avanti");
        StrSistemaInfo info = GameObject.Find("INFO_SYSTEM").GetComponent<StrSistemaInfo>();
        Assert.Equal("Milan - Inter", info.getDescrEv(2));
        Assert.Equal(2.25f, info.getQuotaEv(2));
        Assert.Equal(6, info.getNumeroEv());
        Click("Indietro");
        Assert.Contains("2)  [3] «Milan - Inter»  [4] «2.25»", screen);
    }

    [Fact]
    public void System_type_and_stake_are_kept_and_checked_again()
    {
        Open();
        Click("Nuovo sistema");
        Click("6");
        Click("Avanti");
        Assert.Contains("Eventi in gioco -6-", screen);
        Assert.Contains("[1] ( ) 3 Quaterne (correzione 1 errore)", screen);
        // Three toggles come first, so the stake field is [4], already holding 2.
        Assert.Contains("[4] «2»", screen);
        Click("3 Quaterne (correzione 1 errore)");
        Click("6 Terzine  (correzione 2 errori)");
        // Command turns a grouped toggle on, and the group turns the other one off.
        Assert.Contains("( ) 3 Quaterne", screen);
        Type(0, "3");
        Click("Avanti");
        Assert.Contains("Importo giocato:  18", screen);
        Click("Indietro");
        Assert.Contains("(x) 6 Terzine", screen);
        Assert.Contains("«3»", screen);
        Type(0, string.Empty);
        Click("Avanti");
        // With the field emptied, the summary counts 2 per bet: 6 × 2 = 12.
        Assert.Contains("Importo giocato:  12", screen);
    }

    [Fact]
    public void Summary_gives_played_bets_errors_and_wins()
    {
        NewSystem("3 Quaterne (correzione 1 errore)", "2");
        Assert.Contains("Importo giocato:  6\nEventi:  6\nScommesse:  3\nErrori corretti:  1", screen);
        // Every quota is 1.5, so a quaterna pays 1.5^4 = 5.0625, which is 10.125 on a stake of 2.
        // With 0 errors all three bets win, giving 30.375.
        Assert.Contains("0  30.375  30.375\n1  10.125  10.125\n2  0  10.125\n[1] Indietro", screen);
        Click("Indietro");
        Click("7 Terzine  (correzione 2 errori)");
        Click("Avanti");
        // A terzina pays 1.5^3 × 2 = 6.75, and with 2 errors one or two bets still win.
        Assert.Contains("2  6.75  13.5\n3  0  6.75\n", screen);
        NewSystem("4  Cinquine (correzione 1 errore)", "2", "7");
        Assert.Contains("Errori corretti:  1", screen);
        // A cinquina pays 1.5^5 × 2 = 15.1875.
        Assert.Contains("1  15.1875  30.375\n", screen);
    }

    [Fact]
    public void Detail_shows_two_bets_a_page_and_pages_back_to_the_summary()
    {
        NewSystem("3 Quaterne (correzione 1 errore)", "2");
        Click("Dettaglio");
        Assert.Contains("Scommessa N° 1\n1)  Evento 1  1.5\n2)  Evento 2  1.5\n3)  Evento 3  1.5\n4)  Evento 4  1.5\nQuota:  5.0625\nVincita:  10.125\nScommessa N° 2", screen);
        // Player marks only an enabled InputField with «», so none of these fields can be typed
        // into.
        Assert.DoesNotMatch(@"«", screen);
        Click("Avanti");
        Assert.Contains("Scommessa N° 3", screen);
        Assert.DoesNotContain("Avanti", screen);
        Click("Indietro");
        Assert.Contains("Scommessa N° 1", screen);
        Click("Indietro");
        Assert.Equal("RiepilogoSys", Engine.scene);
    }

    [Fact]
    public void Save_writes_the_slot_beside_the_data_folder_and_returns_to_the_summary()
    {
        NewSystem("3 Quaterne (correzione 1 errore)", "2");
        Click("Salva");
        Assert.Contains("Salva Sistema\n[1] Sistema 1\n[2] Sistema 2\n", screen);
        Click("Sistema 2");
        Assert.Equal("RiepilogoSys", Engine.scene);
        // The slot file is written in the parent of persistentDataPath, not inside it.
        string file = Path.Combine(Path.GetDirectoryName(Application.persistentDataPath), "MySystem2000_2.system2000");
        Assert.Equal("2", File.ReadAllLines(file)[0]);
        Click("Salva");
        // A used slot shows its save time after its name, while slot 3 shows the name alone.
        Assert.Matches(@"\[2\] Sistema 2 - \d\d/\d\d/\d{4} \d\d:\d\d:\d\d\n\[3\] Sistema 3\n", screen);
    }

    [Fact]
    public void Load_gives_back_the_saved_type_stake_and_figures()
    {
        NewSystem("6 Terzine  (correzione 2 errori)", "2.5");
        Click("Salva");
        Click("Sistema 1");
        BackToMenu();
        Click("Nuovo sistema");
        Click("6");
        Click("Avanti");
        // A different system is built in between, so the load has to replace the type, stake and
        // figures.
        Click("3 Quaterne (correzione 1 errore)");
        Click("Avanti");
        BackToMenu();
        Click("Carica sistema");
        // The slot label ends with its save time, which is read from the screen so that Click can
        // match the whole line.
        Click("Sistema 1 - " + Regex.Match(screen, @"Sistema 1 - (.*)").Groups[1].Value);
        Assert.Contains("1)  [1] «Evento 1»  [2] «1.5»", screen);
        Click("Avanti");
        Assert.Contains("(x) 6 Terzine", screen);
        Assert.Contains("«2.5»", screen);
        Click("Avanti");
        Assert.Contains("Importo giocato:  15\nEventi:  6\nScommesse:  6\nErrori corretti:  2", screen);
    }

    [Fact]
    public void Scene_set_up_scales_the_camera_and_readies_the_ad()
    {
        Engine.Reset();
        // This is twice the stub's default height of 1280.
        Display.main.systemHeight = 2560;
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        // Settle loads MainMenu and runs every Start. IsReady returns true only after
        // Advertisement.Initialize has run.
        Engine.Settle();
        Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        Assert.True(camera.orthographic);
        Assert.Equal(10f, camera.orthographicSize);
        Assert.True(UnityEngine.Advertisements.Advertisement.IsReady("andro"));
    }
}
