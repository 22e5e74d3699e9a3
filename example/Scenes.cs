// The scenes that the game's scripts load, built as Unity would load them from the scene files
// (which are not part of this project): their objects, wired fields, buttons, and prefabs.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when Engine.Settle loads it by name. Settle drops the old scene's
/// objects that are not kept and runs the builder again on every load, so each visit gets new
/// objects and behaviours that have not started.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Must run before the first load takes effect, because Engine.Settle throws
    /// InvalidOperationException for a name that is not in the table. Names match without regard to
    /// case, and a second Register replaces each entry.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Intro", IntroScene);
        Engine.AddScene("MainMenu", MainMenuScene);
        Engine.AddScene("SelectNumberEvent", SelectNumberEventScene);
        Engine.AddScene("SetEventi", SetEventiScene);
        Engine.AddScene("SelectSystem", SelectSystemScene);
        Engine.AddScene("RiepilogoSys", RiepilogoSysScene);
        Engine.AddScene("DetailSys", DetailSysScene);
        Engine.AddScene("SaveLoad", SaveLoadScene);
    }

    /// <summary>
    /// Only two labels and Intro: the screen has nothing to click.
    /// </summary>
    private static void IntroScene()
    {
        GameObject canvas = Screen();
        Label(canvas, "Sistemi 2000");
        Label(canvas, "Caricamento...");
        canvas.AddComponent<Intro>();
    }

    /// <summary>
    /// Public so that a test can build the menu straight into Engine.objects without loading it.
    /// internetInfo starts empty, and Player skips a Text whose text is empty, so that line appears
    /// only once the script fills it.
    /// </summary>
    public static void MainMenuScene()
    {
        GameObject canvas = Screen();
        Label(canvas, "Sistemi 2000");
        MainMenu menu = canvas.AddComponent<MainMenu>();
        Btn(canvas, "Nuovo sistema", menu.pushNew);
        Btn(canvas, "Carica sistema", menu.pushLoad);
        Btn(canvas, "Esci", menu.pushExit);
        menu.internetInfo = Label(canvas, string.Empty);
    }

    private static void SelectNumberEventScene()
    {
        GameObject canvas = Screen();
        Label(canvas, "Numero di eventi");
        SelNumEv sel = canvas.AddComponent<SelNumEv>();
        for (int n = 6; n <= 12; n++)
        {
            // Each pass needs its own copy. Otherwise every lambda would share the single loop
            // variable n, which is 13 by the time any button is clicked, so every button would
            // pass 13.
            int numero = n;
            Btn(canvas, string.Empty + n, () => sel.clickBnScelta(numero));
        }
        Btn(canvas, "Indietro", sel.clickBnPrev);
    }

    private static void SetEventiScene()
    {
        GameObject canvas = Screen();
        Label(canvas, "Eventi");
        SetEventi eventi = canvas.AddComponent<SetEventi>();
        // Both are prefabs. Engine.Prefab has taken them out of the scene, so they are neither
        // shown nor started and serve only as originals for Instantiate.
        eventi.typeInfoSys = InfoSistema();
        eventi.typeEventoInfo = RigaEvento();
        eventi.cont = Add<Canvas>("Elenco", canvas);
        eventi.txtDescr = Label(eventi.cont.gameObject, "Descrizione e quota di ogni evento");
        Btn(canvas, "Indietro", eventi.clickBnPrev);
        Btn(canvas, "Avanti", eventi.clickBnNext);
    }

    private static void SelectSystemScene()
    {
        GameObject canvas = Screen();
        // The manager is added before its labels exist. Its Start runs only when Engine.Settle has
        // finished the whole builder, so every field is wired by then.
        MgrTipoSistemi mgr = canvas.AddComponent<MgrTipoSistemi>();
        mgr.txtTitolo = Label(canvas, "Tipo di sistema");
        mgr.txtNumEve = Label(canvas, string.Empty);
        mgr.TipoSistemi = Obj("Sistemi", canvas);
        // Command only ever turns a grouped toggle on, and Toggle.isOn then turns the group's
        // other toggles off.
        mgr.tgGroup = mgr.TipoSistemi.AddComponent<ToggleGroup>();
        GameObject item = new GameObject("TipoSistema");
        ItemTipoSistema tipo = item.AddComponent<ItemTipoSistema>();
        tipo.togg = Add<Toggle>("Toggle", item);
        // The label sits under the toggle's object, so Player, which reads every Text under a
        // control, shows it on the toggle's own line.
        tipo.label = Label(tipo.togg.gameObject, string.Empty);
        // The item is a root, not under the canvas. As a prefab it leaves Engine.objects, so
        // Player never renders it and GameObject.Find never returns it.
        mgr.typeItemTipo = Engine.Prefab(item);
        SelectTipoSys sel = canvas.AddComponent<SelectTipoSys>();
        sel.tipoSistem = mgr.TipoSistemi;
        GameObject importo = Obj("Importo", canvas);
        Label(importo, "Importo per scommessa:");
        // Importo holds only leaf children, so Player puts the caption and the numbered field on
        // one line.
        sel.impSc = Add<InputField>("Valore", importo);
        sel.internetInfo = Label(canvas, string.Empty);
        Btn(canvas, "Indietro", sel.clickBnPrev);
        Btn(canvas, "Avanti", sel.clickBnNext);
    }

    private static void RiepilogoSysScene()
    {
        GameObject canvas = Screen();
        Label(canvas, "Riepilogo sistema");
        RiepilogoSys riep = canvas.AddComponent<RiepilogoSys>();
        riep.impGiocato = Value(canvas, "Importo giocato:");
        riep.numEventi = Value(canvas, "Eventi:");
        riep.numScomm = Value(canvas, "Scommesse:");
        riep.numErrori = Value(canvas, "Errori corretti:");
        // The three captions are leaves, so they render as one header line above the three-column
        // rows.
        GameObject testata = Obj("Testata", canvas);
        Label(testata, "Errori");
        Label(testata, "Vincita minima");
        Label(testata, "Vincita massima");
        riep.pnl = Add<RectTransform>("Vincite", canvas);
        GameObject riga = new GameObject("Vincita");
        ItemRisul risul = riga.AddComponent<ItemRisul>();
        risul.numErr = Label(riga, string.Empty);
        risul.vincMin = Label(riga, string.Empty);
        risul.vincMax = Label(riga, string.Empty);
        // Each copy of the row has only leaf labels, so it shows as one line, for example 0
        // 30.375  30.375.
        riep.typeItemRisul = Engine.Prefab(riga);
        Btn(canvas, "Indietro", riep.clickBnPrev);
        Btn(canvas, "Dettaglio", riep.clickBnNext);
        Btn(canvas, "Salva", riep.saveSistema);
    }

    private static void DetailSysScene()
    {
        GameObject canvas = Screen();
        DetailSys detail = canvas.AddComponent<DetailSys>();
        detail.titolo = Label(canvas, "Dettaglio scommesse");
        detail.cont = Add<Canvas>("Scommesse", canvas);
        GameObject scommessa = new GameObject("Scommessa");
        Scommessa scomm = scommessa.AddComponent<Scommessa>();
        scomm.titolo = Label(scommessa, string.Empty);
        // The nested row prefab is outside scommessa's tree. Instantiate therefore leaves each
        // copy's TypeEvento pointing at this same prefab, while titolo, item, quota and vincita
        // are remapped to the copy's own parts.
        scomm.TypeEvento = RigaEvento();
        scomm.item = Add<RectTransform>("Eventi", scommessa);
        scomm.quota = Value(scommessa, "Quota:");
        scomm.vincita = Value(scommessa, "Vincita:");
        detail.TypeScommessa = Engine.Prefab(scommessa);
        Btn(canvas, "Indietro", detail.clickBnPrev);
        // Of the two buttons, only Avanti is kept in a field, so the script can reach it between
        // pages.
        detail.bnNext = Btn(canvas, "Avanti", detail.clickBnNext);
    }

    private static void SaveLoadScene()
    {
        GameObject canvas = Screen();
        SaveLoadSys saveLoad = canvas.AddComponent<SaveLoadSys>();
        saveLoad.titolo = Label(canvas, string.Empty);
        saveLoad.typeInfoSys = InfoSistema();
        // Each lambda passes a constant slot from 1 to 5, so no loop capture is involved. The
        // buttons start unlabelled, and Player still lists each one as [n] with nothing after it.
        saveLoad.sys1 = Btn(canvas, string.Empty, () => saveLoad.saveLoadSystem(1));
        saveLoad.sys2 = Btn(canvas, string.Empty, () => saveLoad.saveLoadSystem(2));
        saveLoad.sys3 = Btn(canvas, string.Empty, () => saveLoad.saveLoadSystem(3));
        saveLoad.sys4 = Btn(canvas, string.Empty, () => saveLoad.saveLoadSystem(4));
        saveLoad.sys5 = Btn(canvas, string.Empty, () => saveLoad.saveLoadSystem(5));
        Btn(canvas, "Indietro", saveLoad.clickBnPrev);
    }

    // Each scene's camera, with InitScena, and the canvas that holds what the screen shows.
    private static GameObject Screen()
    {
        // Camera and canvas are both roots, and Player never renders a root as a row, so each
        // direct child of the canvas gets its own line in the order it was added. The tests find
        // the camera by the name Main Camera.
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<InitScena>().myCamera = camera.AddComponent<Camera>();
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        return canvas;
    }

    private static GameObject InfoSistema()
    {
        GameObject info = new GameObject("InfoSistema");
        info.AddComponent<StrSistemaInfo>();
        return Engine.Prefab(info);
    }

    /// <summary>
    /// Each call makes a separate prefab. The row's children are all leaves, so each copy is one
    /// line: the index label, then the two fields, as in 1)  [1] «Evento 1»  [2] «1.5».
    /// </summary>
    private static GameObject RigaEvento()
    {
        GameObject riga = new GameObject("Evento");
        EventoUI evento = riga.AddComponent<EventoUI>();
        evento.idxT = Label(riga, string.Empty);
        evento.descr = Add<InputField>("Descrizione", riga);
        evento.quota = Add<InputField>("Quota", riga);
        return Engine.Prefab(riga);
    }

    private static GameObject Obj(string name, GameObject parent)
    {
        GameObject obj = new GameObject(name);
        // The constructor has already added the object to Engine.objects. Giving it a parent takes
        // it off Engine.roots.
        obj.transform.SetParent(parent.transform);
        return obj;
    }

    private static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    private static Text Label(GameObject parent, string text)
    {
        // Every label is its own child object named Testo, so a parent's labels are its children
        // and can form a row.
        Text label = Add<Text>("Testo", parent);
        label.text = text;
        return label;
    }

    // A label and, beside it, the text that the script fills.
    private static Text Value(GameObject parent, string label)
    {
        // The row is named after its caption. Both labels are leaves, so Player joins them with
        // two spaces, as in Importo giocato:  6.
        GameObject riga = Obj(label, parent);
        Label(riga, label);
        return Label(riga, string.Empty);
    }

    private static Button Btn(GameObject parent, string label, Action click)
    {
        // The object is named after the label, so an unlabelled button has an empty name. The
        // label Text goes under it, where Player's Item collects it.
        Button button = Add<Button>(label, parent);
        Label(button.gameObject, label);
        button.onClick.AddListener(click);
        return button;
    }
}
