/*
 * Drives the hangar through Game.Hangar, which runs the intro's frames and then loads the hangar
 * scene. It checks the labels, part buttons, shops, buying and selling, panels and tutorial.
 * Actions are taken by calling hangarcanvas and tips methods by name. Many checks first run a
 * frame so that per-frame updates have reached the UI. Part state comes from
 * SerializedData.g_data. Where a test needs values on disk, it saves and restarts, because Restart
 * loads the save folder afresh.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HangarTests
{
    /// <summary>
    /// Reads the Image colour of a named button. The tests expect green (0, 1, 0, 1) or red (1, 0,
    /// 0, 1).
    /// </summary>
    static Color Colour(string name) => GameObject.Find(name).GetComponent<Image>().color;

    /// <summary>
    /// The hangar camera's world position, compared with the viewpoint that each shop moves it to.
    /// </summary>
    static Vector3 CameraPlace => GameObject.Find("hangarCameramover").transform.position;

    [Fact]
    public void Hangar_ShowsTheSavedPlaneAndSwitchesLayoutAsTheDeviceTurns()
    {
        Game.Start();
        SerializedData.g_data.g_Fuselagetype = 3;
        SerializedData.g_data.g_Proptype = "2uv0";
        // The values are saved and the game restarted, so the hangar is built from the file and
        // not from memory.
        SerializedData.g_data.g_Save();
        Game.Restart();
        Game.Hangar();

        // A new save starts with 5000 credits, and the labels show the names of the installed
        // parts.
        Assert.Equal("5000", Game.Text("creditstextport"));
        Assert.Equal("Savoia S12.bis", Game.Text("PortFuselagetext"));
        Assert.Equal("Gnome Omega", Game.Text("PortEnginetext"));
        Assert.Equal("Tabloid Propellor", Game.Text("PortProptext"));
        // In the hangar the parts hang under coathook, in a different order from their order under
        // plane in flight.
        Assert.Equal(new[] { "fuselageobject", "engineobject", "floatobject", "wingobject", "empobject", "propobject" }, Game.Under("coathook"));
        Game.Near(0, -0.8f, -7, Game.Part("empobject").localPosition);
        Game.Near(0, 0.9f, 0, Game.Part("engineobject").localPosition);
        Game.Near(0, 0.9f, -0.26f, Game.Part("propobject").localPosition);
        Assert.Contains("Banner loaded", Game.Output);

        // installed indices 0 0 3 0 0: seriousness 0, so every part but the portrait engine is red
        Assert.True(Game.Active("PortUI"));
        Assert.False(Game.Active("LandUI"));
        Assert.Equal(new Color(0, 1, 0, 1), Colour("Port_Engine_Button"));
        Assert.Equal(new Color(1, 0, 0, 1), Colour("Port_Float_Button"));
        Assert.Equal(new Color(0, 1, 0, 1), Colour("Port_Fuselage_Button"));

        // Turning to landscape swaps which UI root is present within one frame, and the landscape
        // engine button is red where the portrait one was green.
        Game.Run("orientation LandscapeLeft", "frames 1");
        Assert.True(Game.Active("LandUI"));
        Assert.False(Game.Active("PortUI"));
        Assert.Equal(new Color(1, 0, 0, 1), Colour("Land_Engine_Button"));
    }

    [Fact]
    public void PartShops_OpenBrowseAndMoveTheCamera()
    {
        Game.Start();
        Game.Hangar();
        // The three arrays run in parallel: for each shop method, the name shown first and the
        // number of the viewpoint the camera moves to. Engines and props share viewpoint 1.
        string[] shops = { "goEngine", "goFuselage", "goFloat", "goWing", "goEmp", "goProp", "goRad" };
        string[] names = { "Gnome Omega", "Nieuport II", "Nieuport Floats", "Nieuport", "Nieuport Empennage", "Nieuport Propellor", "front of engine" };
        int[] places = { 1, 3, 5, 2, 4, 1, 6 };
        for (int i = 0; i < shops.Length; i++)
        {
            Game.Run("call hangarcanvas." + shops[i], "frames 1");
            Assert.Equal(names[i], Game.Text("PortNametext"));
            Assert.Equal(GameObject.Find("viewpoint" + places[i]).transform.position, CameraPlace);
            Assert.True(Game.Active("PortShopUI"));
            // Each shop opens at its first entry, so only the up button is present.
            Assert.False(Game.Active("PortDownButton"));
            Assert.True(Game.Active("PortUpButton"));
        }

        // From the first engine, one press shows the next, at 5000 credits, and brings the down
        // button back. Three more presses reach an entry where the up button goes.
        Game.Run("call hangarcanvas.goEngine", "call hangarcanvas.button_up", "frames 1");
        Assert.Equal("Gnome 14 Lambda-Lambda", Game.Text("PortNametext"));
        Assert.Equal("5000", Game.Text("PortCosttext"));
        Assert.True(Game.Active("PortDownButton"));
        Game.Run("call hangarcanvas.button_up", "call hangarcanvas.button_up", "call hangarcanvas.button_up", "frames 1");
        Assert.Equal("Isotta Fraschini V.6", Game.Text("PortNametext"));
        Assert.False(Game.Active("PortUpButton"));
        // UVButton_3 sets LookingatEngine_uv to 2, one less than the button's number, with no
        // frame needed.
        Game.Run("call hangarcanvas.UVButton_3");
        Assert.Equal(2, hangarcanvas.LookingatEngine_uv);
    }

    [Fact]
    public void Shop_ShowsBuyNoMoneyInstallOrSell()
    {
        Game.Start();
        Game.Hangar();
        string[] buttons = { "PortMoneyButton", "PortNoMoneyButton", "PortInstallButton", "PortSellButton" };
        // Shows runs a frame and then requires that, of the four buttons, exactly the named one is
        // present.
        void Shows(string shown)
        {
            Game.Run("frames 1");
            foreach (string button in buttons)
            {
                Assert.Equal(button == shown, Game.Active(button));
            }
        }
        // The installed first engine offers Install. The next one costs 5000 and can be bought
        // with the starting 5000 credits, but the one after it cannot.
        Game.Run("call hangarcanvas.goEngine");
        Shows("PortInstallButton");
        Game.Run("call hangarcanvas.button_up");
        Shows("PortMoneyButton");
        Game.Run("call hangarcanvas.button_up");
        Shows("PortNoMoneyButton");
        // Buying the first radiator turns its shop's button to Sell.
        Game.Run("call hangarcanvas.goRad", "call hangarcanvas.button_buy");
        Shows("PortSellButton");
        // 4000 credits are left for the 5000 fuselage
        Game.Run("call hangarcanvas.goFuselage", "call hangarcanvas.button_up");
        Shows("PortNoMoneyButton");
    }

    [Fact]
    public void Buying_PaysInstallsAndSaves()
    {
        Game.Start();
        Game.Hangar();
        // UVButton_2 picks a variant before the purchase, which shows as g_EngineUVtype 1 and as a
        // third entry added to g_Engines. The 5000-credit engine takes all the credits.
        Game.Run("call hangarcanvas.goEngine", "call hangarcanvas.button_up", "call hangarcanvas.UVButton_2", "call hangarcanvas.button_buy", "frames 1");
        Assert.Equal("0", Game.Text("creditstextport"));
        // Restart reloads from disk, so these checks show that button_buy saved the purchase
        // without an explicit g_Save.
        Game.Restart();
        SerializedData data = SerializedData.g_data;
        Assert.Equal(0, data.g_credits);
        Assert.Equal(1, data.g_Enginetype);
        Assert.Equal(1, data.g_EngineUVtype);
        Assert.Equal(new[] { "0uv0", "0uv0", "1uv1" }, data.g_Engines);
        // as speedcalc: 100 + (1 * 3 + 0 + 0 + 0) * 7.7
        Assert.Equal(123, data.g_MaxSpeed);

        // an owned part installs free and is not listed again
        Game.Hangar();
        Game.Run("call hangarcanvas.goFuselage", "call hangarcanvas.button_buy", "frames 1");
        Assert.Equal(0, SerializedData.g_data.g_credits);
        Assert.Equal(new[] { "0uv0", "0uv0" }, SerializedData.g_data.g_Fuselages);
    }

    [Fact]
    public void Buying_RadiatorIsSoldBackForAFifth()
    {
        Game.Start();
        Game.Hangar();
        // The second radiator takes 3000 of the 5000 credits. Selling it returns 600, a fifth of
        // the price, and clears the bought flag.
        Game.Run("call hangarcanvas.goRad", "call hangarcanvas.button_up", "call hangarcanvas.button_buy", "frames 1");
        Assert.Equal(2000, SerializedData.g_data.g_credits);
        Assert.Equal(1, SerializedData.g_data.g_1_Radiatorbought);
        Assert.True(Game.Active("radiator1"));
        Game.Run("call hangarcanvas.radiatorSell", "frames 1");
        // Restart confirms that the sale was saved.
        Game.Restart();
        Assert.Equal(2600, SerializedData.g_data.g_credits);
        Assert.Equal(0, SerializedData.g_data.g_1_Radiatorbought);
    }

    [Fact]
    public void Hangar_PanelsAndButtons()
    {
        Game.Start();
        Game.Hangar();
        Game.Run("call hangarcanvas.showdetails");
        Assert.True(Game.Active("PortDetails"));
        Game.Run("call hangarcanvas.hidedetails");
        Assert.False(Game.Active("PortDetails"));
        Game.Run("call hangarcanvas.toggletech");
        Assert.True(Game.Active("tech"));
        Game.Run("call hangarcanvas.leavetech");
        Assert.False(Game.Active("tech"));

        // toggle_tutorial flips g_showtutorial and the TipsOn object on each call, so two calls
        // restore them.
        Game.Run("call hangarcanvas.toggle_tutorial");
        Assert.False(Game.Active("TipsOn"));
        Assert.False(SerializedData.g_data.g_showtutorial);
        Game.Run("call hangarcanvas.toggle_tutorial");
        Assert.True(Game.Active("TipsOn"));

        // Get returns the first hangarcanvas found among all objects. circlecam starts enabled,
        // and switch_cameras moves between it and maincam.
        hangarcanvas canvas = Game.Get<hangarcanvas>();
        Assert.True(canvas.circlecam.enabled);
        Game.Run("call hangarcanvas.switch_cameras");
        Assert.True(canvas.maincam.enabled);
        Assert.False(canvas.circlecam.enabled);
        Game.Run("call hangarcanvas.switch_cameras");
        Assert.True(canvas.circlecam.enabled);

        // The restart shows that givebucks saved 1000000 credits. goResetsave then brings the
        // label back to the starting 5000.
        Game.Run("call hangarcanvas.givebucks");
        Game.Restart();
        Assert.Equal(1000000, SerializedData.g_data.g_credits);
        Game.Hangar();
        Game.Run("call hangarcanvas.goResetsave");
        Assert.Equal("5000", Game.Text("creditstextport"));

        Game.Run("frames 1", "key Escape", "frames 1");
        Assert.EndsWith("Banner destroyed", Game.Output.TrimEnd());
        // goFly leaves for flight, where the Player object exists after one frame.
        Game.Run("call hangarcanvas.goFly", "frames 1");
        Assert.True(Game.Active("Player"));
    }

    [Fact]
    public void Tutorial_TwoTimedDialogsThenTheTipsInTurn()
    {
        Game.Start();
        Game.Hangar();
        // After 90 frames in the hangar the first dialog shows at half scale. 560 frames later the
        // second has replaced it.
        Game.Run("frames 90");
        Assert.True(Game.Active("dialog_1"));
        Assert.Equal(0.5f, Game.Part("dialog_1").localScale.x);
        Game.Run("frames 560");
        Assert.False(Game.Active("dialog_1"));
        Assert.True(Game.Active("dialog_2"));

        // next_dialog hides the second dialog, and the first tip then shows in its portrait form.
        Game.Run("call tips.next_dialog", "frames 90");
        Assert.False(Game.Active("dialog_2"));
        Assert.True(Game.Active("tips_1_portrait"));
        Assert.False(Game.Active("tips_1_landscape"));
        Game.Run("orientation LandscapeLeft", "frames 1");
        Assert.True(Game.Active("tips_1_landscape"));
        Assert.False(Game.Active("tips_1_portrait"));

        Game.Run("call tips.next_tip", "frames 1");
        Assert.False(Game.Active("tips_1_landscape"));
        Assert.True(Game.Active("tips_2_landscape"));
        // tip 3 shows only while the wing index is below the engine's: skipped, back to tip 1
        Game.Run("call tips.next_tip", "frames 2");
        Assert.False(Game.Active("tips_3_landscape"));
        Assert.True(Game.Active("tips_1_landscape"));

        // Opening a shop hides the tip on show.
        Game.Run("call hangarcanvas.goEngine", "frames 1");
        Assert.False(Game.Active("tips_1_landscape"));

        // skipping the first dialog hides it
        Game.Restart();
        Game.Hangar();
        Game.Run("frames 90", "call tips.next_dialog", "frames 90");
        Assert.False(Game.Active("dialog_1"));
        Assert.True(Game.Active("dialog_2"));
    }
}
