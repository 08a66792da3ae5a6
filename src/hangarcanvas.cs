/*
 * Runs the hangar screen, where the player steps through part catalogs, previews each part as a
 * prefab hung under a "coathook" object, and buys or installs parts against credits kept in
 * SerializedData.g_data. Start fills the catalogs and calls goHangar, which loads the save, copies
 * the saved choices into the static Lookingat indices and builds every part prefab. A go method
 * enters one part mode, and the up, down and buy buttons then dispatch on that mode's flag. Each
 * step looks the entry up into shared fields such as Name, Pitch and thisPrice, zeroes thisPrice
 * if the save already owns it, and rebuilds dependent prefabs. Update tracks orientation in Layout
 * and redraws whenever UI_change is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps all hangar state in fields, many of them static, so the lookup, ownership, prefab and UI
/// methods talk to each other through these fields rather than through parameters or return values.
/// </summary>
public class hangarcanvas: MonoBehaviour {

	/// <summary>
	/// Stays null until RequestBanner runs; DoTheView destroys and re-requests it on every redraw,
	/// and leaving destroys it before the scene changes.
	/// </summary>
	public BannerView bannerView;
	/// <summary>
	/// Ad unit id handed to every BannerView that RequestBanner creates.
	/// </summary>
	private string adUnitId = "ca-app-pub-0000000000000000/0000000000";
	private string adTestDevice = "";

	/// <summary>
	/// Passed by reference to setcam: 1 enables maincam, 2 enables circlecam, and any other value
	/// leaves both cameras off.
	/// </summary>
	public int cameraselector;

	public Camera maincam;
    public Camera circlecam;
	public Camera Radiatorcamera;

	/// <summary>
	/// Catalogs built in Start. Every lookup matches an entry's own number field against a
	/// Lookingat index, so list position does not matter.
	/// </summary>
	public List<Emps> empslisted = new List<Emps> ();
	public List<Floats> floatlisted = new List<Floats>();
	public List<Radiators> radiatorlisted = new List<Radiators>();
	public List<Engines> enginelisted = new List<Engines>();
	public List<Fuselages> fuselagelisted = new List<Fuselages>();
	public List<Wings> winglisted = new List<Wings>();
	public List<Props> proplisted = new List<Props>();

	public int testlayoutsetter;

	/// <summary>
	/// 0 for portrait and 1 for landscape, set every frame in Update from Screen.orientation; any
	/// other orientation keeps the previous value. It is static, so every instance reads the same
	/// layout.
	/// </summary>
	public static int Layout;
	/// <summary>
	/// Layout as seen on the previous frame; when the two differ, Update raises UI_change so the
	/// other layout's panels get shown.
	/// </summary>
	public int old_Layout;


	public GameObject PortDownButton;
	public GameObject PortUpButton;
	public GameObject LandDownButton;
	public GameObject LandUpButton;
	public GameObject LandMoneyButton;
	public GameObject PortMoneyButton;
	public GameObject LandNoMoneyButton;
	public GameObject PortNoMoneyButton;
	public GameObject LandInstallButton;
	public GameObject PortInstallButton;
	public GameObject LandSellButton;
	public GameObject PortSellButton;
	public GameObject PortUVButton_1;
	public GameObject PortUVButton_2;
	public GameObject PortUVButton_3;
	public GameObject PortUVButton_4;
	/// <summary>
	/// The wanted dpad state. Show_dpad sets both flags to true and the per-part button methods
	/// clear them at the ends of a catalog, but nothing changes on screen until Dpadvisibility
	/// runs.
	/// </summary>
	bool DownButtonVis=false;
	bool UpButtonVis=false;

	public GameObject creditsflag;
	public GameObject tech;
	public GameObject TipsOn;
    public GameObject Buttons;
	public GameObject PortButtons;
    public GameObject LandUI;
	public GameObject PortUI;
    public GameObject HangarUI;
	public GameObject PortHangarUI;
    public GameObject ShopUI;
	public GameObject PortShopUI;
	public GameObject LandDetails;
	public GameObject PortDetails;

	/// <summary>
	/// Dirty flag. Update calls DoTheView and SetTexts once and then clears it. It starts true so
	/// the first frame draws.
	/// </summary>
	public bool UI_change=true;

	/// <summary>
	/// Update copies these into both layouts' name and pitch labels every frame, and each ForEach
	/// overwrites them with the entry it matched, so they show whichever lookup ran last.
	/// </summary>
	public string Name;
	public string Pitch;
	public Text Nametext;
	public Text PortNametext;
	public Text Pitchtext;
	public Text PortPitchtext;

	/// <summary>
	/// Local copy of the saved credits, refreshed by goHangar and by DoTheView before the shop
	/// compares it with thisPrice.
	/// </summary>
	public int credits;
	public Text creditstextland;
	public Text creditstextport;

	public Text testtext;

	/// <summary>
	/// Price of the entry being viewed. LightsOut resets it to 0, and the BoughtCheck methods set
	/// it to 0 when the save already owns the entry. DoTheView reads 0 as "owned" and shows Install
	/// (or Sell in the radiator shop) instead of a buy button.
	/// </summary>
	public int thisPrice;
	public int thisType;
	public float thisHP;
	public int thisWeight;
	public float thisDrag;	


    public float Radiator_0_Installed; 
    public float Radiator_1_Installed;
    public float Radiator_2_Installed;
    public float Radiator_3_Installed;
    public float Radiator_4_Installed;
    public float Radiator_5_Installed;
    public float Radiator_6_Installed;
    public float Radiator_7_Installed;
    public float Radiator_8_Installed;
    public float Radiator_9_Installed;
    public float EngineDragcount;
	public float FuselageDragcount;
	public float FloatDragcount;
	public float WingDragcount;
	public float totalDrag;
	public float totalWeight;

	/// <summary>
	/// Computed by speedcalc from the installed parts stored in the save, not from the parts being
	/// browsed.
	/// </summary>
	public int totalSpeed;
	/// <summary>
	/// Set by EmpForEach to 20 plus 5 per empennage index, so index 3 gives 35.
	/// </summary>
	public int Steering;
	public Text Speedtext;
	public Text Portspeedtext;
	public Text Costtext;
	public Text PortCosttext;

	public string Fuselagename;
	public Text Fuselagetext;
	public Text PortFuselagetext;
	public string Enginename;
	public Text Enginetext;
	public Text PortEnginetext;
	public string Floatname;
	public Text Floattext;
	public Text PortFloattext;

	public string Wingname;
	public Text Wingtext;
	public Text PortWingtext;
	public string Empname;
	public Text Emptext;
	public Text PortEmptext;
	public string Propname;
	public Text Proptext;
	public Text PortProptext;
	public string Radname;
	public Text Radtext;
	public Text PortRadtext;

	/// <summary>
	/// Index shown for each part, plus its texture variant (_uv), which the UV buttons set to 0 to
	/// 3. Prefab resource names and owned-part keys are both built from these pairs. They are
	/// static, so the values are shared by every instance.
	/// </summary>
	public static int LookingatEngine=0;
	public static int LookingatEngine_uv=0;
	/// <summary>
	/// 99 matches none of the radiator slots 0 to 7. Outside the radiator shop it is set to 99 so
	/// no slot is previewed, and RadiatorForEach finds no entry.
	/// </summary>
	public static int LookingatRadiator=0;
	public static int LookingatRadiator0_uv=0;
	public static int LookingatRadiator1_uv=0;
	public static int LookingatRadiator2_uv=0;
	public static int LookingatRadiator3_uv=0;
	public static int LookingatRadiator4_uv=0;
	public static int LookingatRadiator5_uv=0;
	public static int LookingatRadiator6_uv=0;
	public static int LookingatRadiator7_uv=0;
	public static int LookingatRadiator8_uv=0;
	public static int LookingatRadiator9_uv=0;
	public static int LookingatFuselage=0;
	public static int LookingatFuselage_uv=0;
	public static int LookingatFloat=0;
	public static int LookingatFloat_uv=0;
	public static int LookingatWing=0;
	public static int LookingatWing_uv=0;
	public static int LookingatEmp=0;
	public static int LookingatEmp_uv=0;
	public static int LookingatProp=0;
	public static int LookingatProp_uv=0;

	/// <summary>
	/// Highest index the dpad lets the player reach. The matching buttons method hides Up once the
	/// index equals this value.
	/// </summary>
	public int LastEngine;
	public int LastFuselage;
	public int LastFloat;
	public int LastWing;
	public int LastEmp;
	public int LastProp;

	/// <summary>
	/// Copied from the matched catalog entry by each ForEach.
	/// </summary>
	public int Last_UVtempFuselage;
	public int Last_UVtempEngine;
	public int Last_UVtempWings;
	public int Last_UVtempFloats;
	public int Last_UVtempEmpennage;
	public int Last_UVtempPropellor;
	public int Last_UVtempRadiator;

	/// <summary>
	/// Geometry used to place prefabs. FuselageForEach sets the fuselage length, empennage height
	/// and engine mount values, and EngineForEach sets the engine length. Those lookups must
	/// therefore run before init_Engine, init_Prop, init_Emp and init_Radiator.
	/// </summary>
	public float publicFuselagelength;
	public float publicEmpennageheight;
	public float publicEnginelength;
	public int publicEnginecount;
	/// <summary>
	/// The engine mount position and yaw in degrees are static so they can be read as hangarcanvas
	/// fields. init_Engine, init_Prop and init_Radiator all place their prefabs from them.
	/// </summary>
	public static float publicEngine1Y;
	public static float publicEngine1X;
	public static int publicEngine1angle;
	public static float publicEngine2Y;
	public static float publicEngine2X;
	public static int publicEngine2angle;

	/// <summary>
	/// Mode flags. LightsOut clears every flag except Detail_UI. Each go method then sets one part
	/// flag plus Shop_UI, so button_up, button_down and button_buy each reach one part handler.
	/// </summary>
	public bool Hangar_UI=false;
	public bool Engine_UI=false;
	public bool Float_UI=false;
	public bool Fuselage_UI=false;
	public bool Wing_UI=false;
	public bool Shop_UI=false;
	public bool Emp_UI=false;
	public bool Prop_UI=false;
	public bool Rad_UI=false;
	public bool Detail_UI=false;

	public GameObject Land_Engine_Button;
	public GameObject Land_Float_Button;
	public GameObject Land_Fuselage_Button;
	public GameObject Land_Wing_Button;
	public GameObject Land_Emp_Button;
	public GameObject Land_Prop_Button;
	public GameObject Land_Rad_Button;
	public GameObject Port_Engine_Button;
	public GameObject Port_Float_Button;
	public GameObject Port_Fuselage_Button;
	public GameObject Port_Wing_Button;
	public GameObject Port_Emp_Button;
	public GameObject Port_Prop_Button;
	public GameObject Port_Rad_Button;
	public static hangarcanvas Instance { get; set; }

	/// <summary>
	/// Loaded from the save in Start. When it is true, entering the hangar view sets
	/// tips.hangar_ui_set.
	/// </summary>
	private bool showtutorial=false;
	/// <summary>
	/// Flipped by toggletech. While it is true, Update rescales the tech panel to suit the current
	/// layout.
	/// </summary>
	private bool showtech=false;


    void Awake()
    {
        // Caps the hangar screen at 30 frames per second. This runs in Awake, before Start.
        Application.targetFrameRate = 30;
    }

    // Use this for initialization
    void Start()
	{	
		// The banner is only requested when the save has ads turned on. Otherwise bannerView stays
		// null, and DoTheView and leaving skip it.
		if (SerializedData.g_data.g_ads) {
			RequestBanner ();
		}

		old_Layout=0;
		// The hangar opens on the circling camera. goRad and switch_cameras move to maincam.
		circlecam.enabled = true;
		maincam.enabled = false;
		tech.gameObject.SetActive (false);

		// Wing catalog. The Last value set after each catalog is the highest index the dpad can
		// reach.
		winglisted.Add (new Wings (0, "Nieuport", "This early wood and canvas wing was braced by a single pair of wires. It was lightweight and could be warped for roll control.", 1200, 0, 10.0f, 100, 3));
		winglisted.Add (new Wings (1, "Monocoque wing", "Wood and canvas wing was braced with wires.It was lightweight and could be warped for roll control.", 2400, 5000, 7.0f, 200, 3));
		winglisted.Add (new Wings (2, "Tabloid wing", "Biped wing supported by wires and struts", 3600, 15000, 7.0f, 300, 3));
		winglisted.Add (new Wings (3, "Savoia wing", "This", 3600, 20000, 7.0f, 500, 3));
		LastWing = 3;

		// Eight radiator slots, numbered 0 to 7. radiatorbuttons uses 7 directly as the top slot,
		// and the bought checks, init_Radiator, buy and sell all handle exactly these eight
		// numbers.
		radiatorlisted.Add (new Radiators (0, "front of engine", 1.0f, 500, 1000, 50, 0));
		radiatorlisted.Add (new Radiators (1, "under nose", 0.5f, 500, 3000, 50, 0));
		radiatorlisted.Add (new Radiators (2, "left wing root", 0.5f, 500, 3000, 50, 0));
		radiatorlisted.Add (new Radiators (3, "right wing root", 0.5f, 500, 3000, 50, 0));
		radiatorlisted.Add (new Radiators (4, "wing surface", 0.1f, 500, 10000, 50, 0));
		radiatorlisted.Add (new Radiators (5, "nose surface", 0.1f, 500, 10000, 50, 0));
		radiatorlisted.Add (new Radiators (6, "fuselage surface", 0.1f, 500, 10000, 50, 0));
		radiatorlisted.Add (new Radiators (7, "float surface", 0.1f, 500, 10000, 50, 0));

		empslisted.Add (new Emps (0, "Nieuport Empennage", "this small empennage sufficed for the lithe Nieuport II", 3));
		empslisted.Add (new Emps (1, "Deperdussin Empennage", "this arrow shaped empennage made the Deperdussin easy to control", 3));
		empslisted.Add (new Emps (2, "Tabloid Empennage", "a small empennage for a tiny plane", 3));
		empslisted.Add (new Emps (3, "Savoia Empennage", "big empennage with horizontal stabiliser raised away from the sea", 3));
		LastEmp = 3;

		proplisted.Add (new Props (0, "Nieuport Propellor", "this small propellor sufficed for the light Nieuport II", 0));
		proplisted.Add (new Props (1, "Deperdussin Propellor", "this propellor reached higher speeds and also came with a spinner", 1));
		proplisted.Add (new Props (2, "Tabloid Propellor", "a small propellor for a tiny plane", 0));
		proplisted.Add (new Props (3, "Savoia Propellor", "big four bladed propellor for a heavy plane", 0));
		LastProp = 3;
		floatlisted.Add (new Floats (0, "Nieuport Floats", "simple wooden boxes with little aerodynamics", 1200, 0, 2.6f, 3));
		floatlisted.Add (new Floats (1, "Deperdussin Floats", "somewhat streamlined wooden floats with complex bracing", 2000, 2000, 1.0f, 3));
		floatlisted.Add (new Floats (2, "Tabloid Floats", "streamlined metal floats with aerodynamic struts", 1500, 4000, 1.0f, 3));
		floatlisted.Add (new Floats (3, "Savoia Floats", "simple floats kept the wings of this seaplane from dipping", 3000, 6000, 0.5f, 3));
		LastFloat = 3;
		fuselagelisted.Add (new Fuselages (0, "Nieuport II", 1.0f, 5.0f, 100, 120, 0, "Wire-braced wood with canvas covering, his prototype floatplane is stronger than it looks", 0.2f, 3, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0));
		fuselagelisted.Add (new Fuselages (1, "Deperdussin Monocoque", 0.6f, 5.8f, 300, 200, 5000, "Super aerodynamic racing plane  with multilayer tulipwood self-bearing fuselage", 0.1f, 3, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0));
		fuselagelisted.Add (new Fuselages (2, "Sopwith Tabloid", 0.6f, 4.5f, 300, 200, 10000, "Small but fast plane, metal front, tensioned wooden frame with canvas, made competitors give up", 0.3f, 3, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0));
		fuselagelisted.Add (new Fuselages (3, "Savoia S12.bis", 0.6f, 7.0f, 300, 200, 15000, "This blisteringly fast plane proved once and for all that seaplanes could beat landplanes", -0.8f, 3, 1, 0.9f, 0.0f, 180, 0.0f, 0.0f, 0));
		fuselagelisted.Add (new Fuselages (4, "Macchi M.7.bis", 0.6f, 6.0f, 250, 200, 20000, "Speedy plane based on rare update of a fast ww1 fighter", -0.8f, 3, 1, 0.6f, -0.0f, 180, 0.0f, 0.0f, 0));
		LastFuselage = 4;

		// Engines are found by their first argument, so numbers listed out of order here still
		// resolve to the right entry.
		enginelisted.Add (new Engines (0, "Gnome Omega", "rotary 7", 75, 8, 50, 1.00f, 0, "The first aeroengine worth its salt. It's no champion, but it'll take you up!", 0.26f, 0));
		enginelisted.Add (new Engines (1, "Gnome 14 Lambda-Lambda", "rotary 7+7", 200, 24, 160, 1.0f, 5000, "Three times the horsepower of the Omega- but also three times the weight.", 0.44f, 1));
		enginelisted.Add (new Engines (2, "Gnome Monosoupape 9", "rotary 9", 137, 13, 115, 1.00f, 10000, "Not as powerful as the Gnome 14, but lighter, too.", 0.54f, 1));
		enginelisted.Add (new Engines (3, "Ansaldo San Giorgio 4E-28", "V12", 510, 33, 527, 1.5f, 15000, "The 4E-28 is heavy, but it'll let you carry more packages.", 1.2f, 0));
		enginelisted.Add (new Engines (4, "Isotta Fraschini V.6", "inline 6", 290, 17, 250, 1.0f, 20000, "Not much oomph, but makes for slim and fast planes.", 1.4f, 0));
		enginelisted.Add (new Engines (5, "Napier lion I", "w12", 435, 24, 450, 1.0f, 25000, "Near the power of the 4E-28 and less drag", 1.6f, 0));
		enginelisted.Add (new Engines (6, "Curtiss D-12", "v12", 314, 18, 443, 0.60f, 30000, "Good power in a small and light package", 1.6f, 0));
		enginelisted.Add (new Engines (8, "Fiat AS.2", "v12", 408, 31, 596, 0.60f, 350000, "Bigger than the D-12, but more power too!", 1.8f, 0));
		enginelisted.Add (new Engines (7, "Curtiss V-1400", "v12", 300, 22, 619, 0.8f, 40000, "Half again as powerful as the D-12 and lighter to boot!", 1.6f, 0));

		enginelisted.Add (new Engines (9, "Napier lion VIIA", "w12", 500, 24, 900, 1.1f, 45000, "Double the power of the first Lion and not much bigger.", 1.8f, 0));
		enginelisted.Add (new Engines (11, "Double Isotta-Fraschini Asso 750 V-12", "2 x v12", 822, 42, 2000, 1.00f, 50000, "Two V12s for the price of, well, two. But twice the power, too!", 3.2f, 0));
		enginelisted.Add (new Engines (10, "Rolls-Royce R", "v12 supercharged", 770, 37, 2350, 0.9f, 55000, "Supercharging is expensive, but look at that power!", 2.0f, 0));
		enginelisted.Add (new Engines (12, "Fiat AS.6", "v24", 840, 50, 2850, 1.00f, 60000, "Incredible power, but it needs a counter-rotating prop and guzzles gas.", 3.0f, 0));
		enginelisted.Add (new Engines (13, "Napier Sabre", "H24", 1070, 36, 3000, 1.1f, 65000, "Engines just don't get more powerful than this- and it's shorter than the AS.6!", 2.2f, 0));
		// The engine Up button hides at index 4, which bounds how far the engine catalog can be
		// stepped.
		LastEngine = 4;

		// Read before goHangar, because goHangar uses it to decide whether to set the tutorial
		// tips flag.
		showtutorial=SerializedData.g_data.g_showtutorial;
		// Needs the catalogs above, because the ForEach lookups inside it read them.
		goHangar ();

		// Sets the radiator preview off and the hangar mode again after goHangar, then refreshes
		// the labels from what the lookups left behind.
		LookingatRadiator=99;
		Hangar_UI=true;

		Engine_UI=false;
		Float_UI=false;
		Fuselage_UI=false;
		Wing_UI=false;
		Shop_UI=false;
		Emp_UI=false;
		Prop_UI=false;
		Rad_UI=false;
		Detail_UI=false;
		SetTexts ();
	
	}

	// Update is called once per frame
	void Update()
	{
		// GetKey is true on every frame the key is held, so Back runs repeatedly. Back only
		// destroys the banner.
		if (Input.GetKey (KeyCode.Escape)) {
			Back ();
		}
		// Only Portrait and the two landscape orientations change Layout. Upside-down and
		// face-up/face-down keep the last value.
		if ((Screen.orientation == ScreenOrientation.Portrait)) {
			Layout = 0;
		}
		if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
			Layout = 1;
		}

		// When the orientation flips, this raises UI_change so DoTheView swaps the landscape and
		// portrait panel sets.
		if (old_Layout!=Layout) {
			UI_change = true;
		}
		old_Layout= Layout;

		PortPitchtext.text=Pitch;
		Pitchtext.text=Pitch;
		PortNametext.text=Name;
		Nametext.text=Name;

		// Applies every frame while the tech panel is open, so turning the device resizes it at
		// once: 1.1 in portrait, 0.7 in landscape.
		if (showtech) {
			if (Layout==0) {
				tech.gameObject.transform.localScale= new Vector3(1.1f,1.1f,1.1f);
			}
			if (Layout==1) {
				tech.gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			}
		}


		// The redraw runs once per change, not every frame; clearing the flag afterwards is what
		// stops the repeat.
		if (UI_change){
			DoTheView ();
			SetTexts ();
			UI_change=false;
		}
	}




	/// <summary>
	/// Rebuilds the visible panels from the mode flags and Layout. It hides everything first, then
	/// turns on the panels for the current layout and mode, then recolours buttons or picks shop
	/// buttons. It can be called directly, as showdetails does, or through UI_change.
	/// </summary>
	public void DoTheView(){
		// Hiding every panel first means a panel from the other layout or an old mode never stays
		// visible.
		SetFalse ();
		Debug.Log ("UI_change");
		if(Layout==1){
			creditsflag.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		    Buttons.gameObject.SetActive(true);
		    LandUI.gameObject.SetActive(true);

			PortButtons.gameObject.SetActive(false);
		    PortUI.gameObject.SetActive(false);
		}else
		if(Layout==0){
			// In portrait the credits flag is drawn at double width and height.
			creditsflag.gameObject.transform.localScale = new Vector3(2f,2f,1f);
			PortButtons.gameObject.SetActive(true);
		    PortUI.gameObject.SetActive(true);
		
		    Buttons.gameObject.SetActive(false);
		    LandUI.gameObject.SetActive(false);
		}

		// Hides both detail panels and turns off the tips flag, then shows only the detail panel
		// for the current layout.
		if(Detail_UI){
			LandDetails.gameObject.SetActive(false);
			PortDetails.gameObject.SetActive(false);
			tips.hangar_ui_set = false;
			if(Layout==1){
			   LandDetails.gameObject.SetActive(true);
			}else
			if(Layout==0){
				PortDetails.gameObject.SetActive(true);
		    }
		}

		// Hangar overview: each part button is coloured by how its index compares with the average
		// index of five parts.
		if(Hangar_UI){
			if (showtutorial) {
				tips.hangar_ui_set = true;
			}
			// The sum is divided as an int before it becomes a float. For example, indices 4, 2,
			// 3, 1 and 0 sum to 10, and 10/5 gives 2. Indices summing to 9 give 1, not 1.8.
			float seriousness =(LookingatWing+LookingatEngine+LookingatFuselage+LookingatEmp+LookingatFloat)/5;
			if(Layout==1){
				HangarUI.gameObject.SetActive(true);				
				// The three checks run in order and the last matching one sets the final colour.
				if(LookingatEngine>seriousness||LookingatEngine==seriousness){
					Land_Engine_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatEngine<seriousness){
					Land_Engine_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatEngine<seriousness+1){
					Land_Engine_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatFloat>seriousness||LookingatFloat==seriousness){
					Land_Float_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatFloat<seriousness){
					Land_Float_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatFloat<seriousness+1){
					Land_Float_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatWing>seriousness||LookingatWing==seriousness){
					Land_Wing_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatWing<seriousness){
					Land_Wing_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatWing<seriousness+1){
					Land_Wing_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatEmp>seriousness||LookingatEmp==seriousness){
					Land_Emp_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatEmp<seriousness){
					Land_Emp_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatEmp<seriousness+1){
					Land_Emp_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatProp>seriousness||LookingatProp==seriousness){
					Land_Prop_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatProp<seriousness){
					Land_Prop_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatProp<seriousness+1){
					Land_Prop_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatFuselage>seriousness||LookingatFuselage==seriousness){
					Land_Fuselage_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatFuselage<seriousness){
					Land_Fuselage_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatFuselage<seriousness+1){
					Land_Fuselage_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}

			}else
			if(Layout==0){
				// The portrait engine button uses finer steps below the average, at 0.2 and 0.4.
				// The other portrait buttons use the same three checks as landscape.
				PortHangarUI.gameObject.SetActive(true);
				if(LookingatEngine>seriousness||LookingatEngine==seriousness){
					Port_Engine_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatEngine<seriousness){
					Port_Engine_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatEngine<seriousness-0.2f){
					Port_Engine_Button.GetComponent<Image> ().color = new Color(0.7f,0.3f,0,1f);
				}
				if(LookingatEngine<seriousness-0.4f){
					Port_Engine_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatFloat>seriousness||LookingatFloat==seriousness){
					Port_Float_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatFloat<seriousness){
					Port_Float_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatFloat<seriousness+1){
					Port_Float_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatWing>seriousness||LookingatWing==seriousness){
					Port_Wing_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatWing<seriousness){
					Port_Wing_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatWing<seriousness+1){
					Port_Wing_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatEmp>seriousness||LookingatEmp==seriousness){
					Port_Emp_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatEmp<seriousness){
					Port_Emp_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatEmp<seriousness+1){
					Port_Emp_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatProp>seriousness||LookingatProp==seriousness){
					Port_Prop_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatProp<seriousness){
					Port_Prop_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatProp<seriousness+1){
					Port_Prop_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
				if(LookingatFuselage>seriousness||LookingatFuselage==seriousness){
					Port_Fuselage_Button.GetComponent<Image> ().color = new Color(0f,1f,0,1f);
				}
				if(LookingatFuselage<seriousness){
					Port_Fuselage_Button.GetComponent<Image> ().color = new Color(0.5f,0.5f,0,1f);
				}
				if(LookingatFuselage<seriousness+1){
					Port_Fuselage_Button.GetComponent<Image> ().color = new Color(1.0f,0.0f,0,1f);
				}
			}
		}

		// Shop mode: rereads credits from the save, then shows one of Install, Sell, buy or
		// no-money for the current layout.
		if(Shop_UI){
			tips.hangar_ui_set = false;
			credits = SerializedData.g_data.g_credits;
			if(Layout==1){
			  ShopUI.gameObject.SetActive(true);
			  LandInstallButton.gameObject.SetActive(false);
			  LandMoneyButton.gameObject.SetActive(false);
			  LandNoMoneyButton.gameObject.SetActive(false);
			  LandSellButton.gameObject.SetActive(false);
			  // A price of 0 means the part is owned. The radiator shop offers Sell for it, and
			  // every other shop offers Install.
			  if(thisPrice==0&&Rad_UI){
				  LandSellButton.gameObject.SetActive(true);
			  }
			  if(thisPrice==0&&!Rad_UI){
				  LandInstallButton.gameObject.SetActive(true);
			  }
			  // For example, a price of 5000 with 4000 credits shows the no-money button, while
			  // 5000 with 5000 credits shows the buy button.
			  if(thisPrice!=0&&thisPrice>credits){
				  LandNoMoneyButton.gameObject.SetActive(true);
			  }
			  if(thisPrice!=0&&thisPrice<=credits){
				  LandMoneyButton.gameObject.SetActive(true);
			  }
			
			}else
			if(Layout==0){
			  PortShopUI.gameObject.SetActive(true);
			  PortInstallButton.gameObject.SetActive(false);
			  PortMoneyButton.gameObject.SetActive(false);
			  PortNoMoneyButton.gameObject.SetActive(false);
			  PortSellButton.gameObject.SetActive(false);
			  if(thisPrice==0&&Rad_UI){
				  PortSellButton.gameObject.SetActive(true);
			  }
			  if(thisPrice==0&&!Rad_UI){
				  PortInstallButton.gameObject.SetActive(true);
			  }
			  if(thisPrice!=0&&thisPrice>credits){
				  PortNoMoneyButton.gameObject.SetActive(true);
			  }
			  if(thisPrice!=0&&thisPrice<=credits){
				  PortMoneyButton.gameObject.SetActive(true);
			  }
		    }
			// Re-applies the dpad flags so the arrows match the layout that was just shown.
			Dpadvisibility ();
		}
		// Any existing banner is destroyed and a new one is requested on every redraw, including
		// orientation changes.
		if (bannerView != null) {
			bannerView.Destroy();
			RequestBanner();
		}
    }



	/// <summary>
	/// Loads the save and rebuilds the whole plane from it, then returns to the hangar overview
	/// with no radiator previewed.
	/// </summary>
	public void goHangar(){
		// Loads first, so the FromString and radiator reads below see fresh saved values.
		SerializedData.g_data.g_Load();
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
	    creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		credits = SerializedData.g_data.g_credits;
		// Points each Lookingat index and variant at the installed part, so browsing starts from
		// what the player owns.
		FuselageFromString ();
		EngineFromString ();
		WingFromString ();
		FloatFromString ();
		EmpFromString ();
		PropFromString ();

        // Restores the variant of each radiator slot that is marked bought.
        RadiatorGetSaved();

		// These values come from the save and may be replaced by the catalog values when the
		// ForEach calls below run.
		publicFuselagelength = SerializedData.g_data.g_Fuselagelength;
		publicEmpennageheight = SerializedData.g_data.g_Empennageheight;
		publicEnginelength = SerializedData.g_data.g_Enginelength;
		UI_change = true;
		// LightsOut clears every mode and the price, and then the hangar overview is turned on.
		LightsOut();
		Hangar_UI=true;
		if (showtutorial) {
			tips.hangar_ui_set = true;
		}
		// Asks the hangar camera mover to move to position 0, the overview. Each go method sets
		// its own position.
		hangarCameramover.cameraset = true;
		hangarCameramover.pos=0;
		// No slot is previewed, so init_Radiator below builds only the bought radiators.
		LookingatRadiator=99;

		// The fuselage lookup runs first because it sets the engine mount and tail values. The
		// engine lookup comes before init_Prop and init_Radiator because they use its length. Each
		// lookup runs before its own init.
		FuselageForEach();
		init_Fuselage();
		EngineForEach();
		init_Engine();
		FloatForEach();
		init_Float();
		WingForEach();
		init_Wing();
		EmpForEach();
		init_Emp();
		PropForEach();
		init_Prop();
		RadiatorForEach ();
		init_Radiator ();
		SetTexts();		
	}

	/// <summary>
	/// Destroys the banner and saves before loading the flying scene, so that scene reads the
	/// current build.
	/// </summary>
	public void goFly() {
		leaving ();
		SerializedData.g_data.g_Save();
		SceneManager.LoadScene("flying");
	}

	/// <summary>
	/// Enters the engine shop. The same order is used by every go method: redraw flag, tips off,
	/// clear modes, set the part flag and Shop_UI, look up the entry, set the dpad flags, zero the
	/// price if owned, move the camera, and show the arrows.
	/// </summary>
	public void goEngine() {
		UI_change = true;
		tips.hangar_ui_set = false;
		Debug.Log("ENGINE ENGINE ENGINE");
		LightsOut ();
		Engine_UI = true;
		Shop_UI = true;
		init_Shop ();
		EngineForEach ();
		enginebuttons ();
		EngineBoughtCheck ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 1;
		   Dpadvisibility ();
	}

	public void goFuselage() {
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Fuselage_UI = true;
		Shop_UI = true;
		init_Shop ();
		FuselageForEach ();
		fuselagebuttons ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 3;
		FuselageBoughtCheck ();
		Dpadvisibility ();
	}

	public void goFloat() {
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Float_UI = true;
		Shop_UI = true;
		init_Shop ();
		FloatForEach ();
		floatbuttons ();
		FloatsBoughtCheck ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 5;
		Dpadvisibility ();
	}

	public void goWing() {
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Wing_UI = true;
		Shop_UI = true;
		init_Shop ();
		WingForEach ();
		wingbuttons ();
		WingsBoughtCheck ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 2;
		Dpadvisibility ();
	}

	public void goEmp() {
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Emp_UI = true;
		Shop_UI = true;
		init_Shop ();
		EmpForEach();
		empbuttons();
		// Empennage entries carry no price, so the price is fixed at 1000 after the lookup; the
		// bought check that follows drops it to 0 when owned.
		thisPrice = 1000;
		EmpBoughtCheck ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 4;
		Dpadvisibility ();
	}

	public void goProp() {
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Prop_UI = true;
		init_Shop ();
		Shop_UI = true;
		PropForEach();
		propbuttons();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 1;
		// Propeller entries carry no price either, so 1000 is set after the lookup and before the
		// bought check.
		thisPrice = 1000;
		PropBoughtCheck ();
		Dpadvisibility ();
	}

	public void goRad(){
		// Starts on slot 0, so the lookup and the preview in init_Radiator both have a slot to
		// show.
		LookingatRadiator = 0;
		UI_change = true;
		tips.hangar_ui_set = false;
		LightsOut ();
		Rad_UI = true;
		init_Shop ();
		Shop_UI = true;
		RadiatorForEach ();
		radiatorbuttons ();
		hangarCameramover.cameraset = true;
		hangarCameramover.pos = 6;
		// Switches to maincam for the radiator shop.
		cameraselector = 1;
		setcam(ref cameraselector);
		// Set after the lookup, so on entering this shop the shown price is 1000 until the player
		// steps to another slot. RadiatorBoughtCheck then zeroes it if slot 0 is bought.
		thisPrice = 1000;
		RadiatorBoughtCheck ();
		Dpadvisibility ();
	}

	/// <summary>
	/// Clears every mode flag except Detail_UI, and resets the price so no leftover price carries
	/// into the next mode.
	/// </summary>
	public void LightsOut() {
		Hangar_UI=false;
		Engine_UI=false;
		Float_UI=false;
		Fuselage_UI=false;
		Wing_UI=false;
		Shop_UI=false;
		Emp_UI=false;
		Prop_UI=false;
		Rad_UI=false;
		thisPrice=0;
	}

	/// <summary>
	/// Buys or installs whatever the active part mode shows. Only one part flag is set at a time,
	/// so only one buy method runs. It then marks the view dirty so the shop buttons update.
	/// </summary>
	public void button_buy() {
		if (Hangar_UI) {
		}
		if (Engine_UI) {		
			engineBuy ();
		}
		if (Float_UI) {
			FloatBuy ();
		}
		if (Fuselage_UI) {
			fuselageBuy ();
		}
		if (Wing_UI) {
			wingBuy ();
		}
		if (Shop_UI) {
		}
		if (Emp_UI) {
			empBuy ();
		}
		if (Prop_UI) {
			propBuy ();
		}
		if (Rad_UI) {
			radiatorBuy ();
		}
		UI_change = true;
	}

	/// <summary>
	/// Steps the active part's catalog forward by one index.
	/// </summary>
	public void button_up() {
		if (Hangar_UI) {
		}
		if (Engine_UI) {		
			engine_up ();
		}
		if (Float_UI) {
			float_up ();
		}
		if (Fuselage_UI) {
			fuselage_up ();
		}
		if (Wing_UI) {
			wing_up ();
		}
		if (Shop_UI) {
		}
		if (Emp_UI) {
			emp_up ();
		}
		if (Prop_UI) {
			prop_up ();
		}
		if (Rad_UI) {
			radiator_up ();
		}
		UI_change = true;
	}

	/// <summary>
	/// Steps the active part's catalog back by one index.
	/// </summary>
	public void button_down() {
		if (Hangar_UI) {
		}
		if (Engine_UI) {		
			engine_down ();
		}
		if (Float_UI) {
			float_down ();
		}
		if (Fuselage_UI) {
			fuselage_down ();
		}
		if (Wing_UI) {
			wing_down ();
		}
		if (Shop_UI) {
		}
		if (Emp_UI) {
			emp_down ();
		}
		if (Prop_UI) {
			prop_down ();
		}
		if (Rad_UI) {
			radiator_down ();
		}
		UI_change = true;
	}

	/// <summary>
	/// Pattern shared by every up and down method: refresh the current entry, move the index, look
	/// up the new entry, set the dpad flags, rebuild the prefab, zero the price if owned, and show
	/// the arrows.
	/// </summary>
	public void float_up(){
		FloatForEach ();
		FloatsBoughtCheck ();
		// There is no range check here; stepping relies on floatbuttons having hidden Up at
		// LastFloat and Down at 0.
		LookingatFloat++;
		FloatForEach ();
		floatbuttons ();
		init_Float();
		FloatsBoughtCheck ();
		Dpadvisibility ();
	}

	public void float_down(){
		FloatForEach ();
		FloatsBoughtCheck ();
		LookingatFloat--;
		FloatForEach ();
		floatbuttons ();
		init_Float();
		FloatsBoughtCheck ();
		Dpadvisibility ();
	}

	/// <summary>
	/// Changing the fuselage moves the engine mount and tail, so the empennage, engine, propeller
	/// and radiator prefabs are rebuilt from the new FuselageForEach values.
	/// </summary>
	public void fuselage_up(){
		FuselageForEach ();
		FuselageBoughtCheck ();
		LookingatFuselage++;
        FuselageForEach ();
		fuselagebuttons ();
        init_Fuselage();
        init_Emp();
		init_Engine ();
		init_Prop ();
		init_Radiator ();
		FuselageBoughtCheck ();
		Dpadvisibility ();
    }

	public void fuselage_down(){
		FuselageForEach ();
		FuselageBoughtCheck ();
		LookingatFuselage--;
        FuselageForEach ();
		fuselagebuttons ();
        init_Fuselage();
        init_Emp();
        init_Engine();
        init_Radiator ();
        init_Prop();
		FuselageBoughtCheck ();
		Dpadvisibility ();
    }

	public void emp_up(){
		EmpForEach ();
		EmpBoughtCheck ();
		LookingatEmp++;
        EmpForEach ();
		empbuttons ();
        init_Fuselage();
		init_Emp();
        thisPrice = 1000;
		EmpBoughtCheck ();
		Dpadvisibility ();
    }

	public void emp_down(){
		EmpForEach ();
		EmpBoughtCheck ();
		LookingatEmp--;
		// Stepping down also resets the empennage variant to 0, so init_Emp below loads variant 0
		// of the new index.
		LookingatEmp_uv = 0;
        EmpForEach ();
		empbuttons ();
        init_Fuselage();
		init_Emp();
        thisPrice = 1000;
		EmpBoughtCheck ();
		Dpadvisibility ();
    }

	public void prop_up(){
		PropForEach ();
		PropBoughtCheck ();
		LookingatProp++;
        PropForEach ();
		propbuttons ();
        // Rebuilds the engine as well as the propeller, since the propeller is positioned from the
        // engine length.
        init_Engine();
		init_Prop();
        thisPrice = 1000;
		PropBoughtCheck ();
		Dpadvisibility ();
	}

	public void prop_down(){
		PropForEach ();
		PropBoughtCheck ();
		LookingatProp--;
        PropForEach ();
		propbuttons ();
        init_Engine();
		init_Prop();
        thisPrice = 1000;
		PropBoughtCheck ();
		Dpadvisibility ();
	}

	public void engine_up(){
		EngineForEach ();
		EngineBoughtCheck ();
		LookingatEngine++;
        EngineForEach ();
		enginebuttons ();
        init_Engine();
		init_Prop();
		// The propeller and radiators are rebuilt because their positions use the new engine
		// length and the slot 5 prefab name includes the engine index.
		init_Radiator ();
		EngineBoughtCheck ();
		Dpadvisibility ();
    }

	public void engine_down(){
		EngineForEach ();
		EngineBoughtCheck ();
		LookingatEngine--;
        EngineForEach ();
		enginebuttons ();
        init_Engine();
		init_Prop();
		init_Radiator ();
		EngineBoughtCheck ();
		Dpadvisibility ();
	}

	public void radiator_up(){
		RadiatorForEach ();
		RadiatorBoughtCheck ();
		// Moves the previewed slot. init_Radiator then shows every bought slot plus this one.
		LookingatRadiator++;
		RadiatorForEach ();
		radiatorbuttons ();
		init_Engine ();
		init_Prop ();
		init_Radiator ();
		RadiatorBoughtCheck ();
		Dpadvisibility ();
	}

	public void radiator_down(){
		RadiatorForEach ();
		RadiatorBoughtCheck ();
		LookingatRadiator--;
		RadiatorForEach ();
		radiatorbuttons ();
		init_Engine ();
		init_Prop ();
		init_Radiator ();
		RadiatorBoughtCheck ();
		Dpadvisibility ();
	}


	public void wing_up(){
		WingForEach ();
		WingsBoughtCheck ();
		LookingatWing++;
		WingForEach();
		wingbuttons();
        init_Wing();
		// Slots 2 to 4 load prefabs named after the wing index, so the radiators are rebuilt when
		// the wing changes.
		init_Radiator ();
		WingsBoughtCheck ();
		Dpadvisibility ();
    }

	public void wing_down(){
		WingForEach ();
		WingsBoughtCheck ();
		LookingatWing--;
		WingForEach();
		wingbuttons();
        init_Wing();
		init_Radiator ();
		WingsBoughtCheck ();
		Dpadvisibility ();
    }
		

	/// <summary>
	/// Resets the save and rebuilds the hangar from the reset values. goHangar also reloads, so the
	/// credit labels set here are refreshed again there.
	/// </summary>
	public void goResetsave() {
		SerializedData.g_data.g_Reset ();
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		credits = SerializedData.g_data.g_credits;
		goHangar ();
	}

	//The deal with ForEach procedures is that they are cycling a list until they find something out
	//depending on what we are looking at, and then what they do is to set public variables based on 
	//that cycling list.  This is noisy on the code, but not that bad for the processor.

	public void EngineForEach(){
		// Scans the whole list. The matching entry fills the shared fields, and every pass also
		// reruns the bought check and speedcalc. The bought check on the matching pass zeroes
		// thisPrice if owned, and later passes do not change it.
		foreach (Engines e in enginelisted) {
			if (e.enginenumber == LookingatEngine) {
				Pitch = e.enginepitch;
				Name = e.enginename;
				Enginename = e.enginename;
				thisType = e.enginenumber;
				thisHP = e.enginehorses;
				thisPrice = e.enginecost;
				EngineDragcount = e.frontsurface;
				Last_UVtempEngine = e.engineuvamount;
				publicEnginelength = e.enginelength;
			}
			EngineBoughtCheck ();
			// speedcalc saves, so one lookup writes the save once per catalog entry.
			speedcalc ();
		}
	}

	public void EmpForEach(){
		foreach (Emps e in empslisted) {
			if (e.empnumber == LookingatEmp) {
				Empname = e.empname;
				Name = e.empname;
				Pitch = e.emppitch;
				Last_UVtempEmpennage = e.emp_uv_number;
				// Steering is derived from the index, not from the entry: index 2 gives 20 + 10 =
				// 30.
				Steering = 20 + LookingatEmp * 5;
			}
			EmpBoughtCheck ();
		}
	}

	public void PropForEach(){
		foreach (Props e in proplisted) {
			if (e.propnumber == LookingatProp) {
				Propname = e.propname;
				Name = e.propname;
				Pitch = e.proppitch;
				Last_UVtempPropellor = e.prop_uv_number;
			}
			PropBoughtCheck ();
		}
	}

	public void FuselageForEach(){
		foreach (Fuselages e in fuselagelisted) {
			if (e.fuselagenumber == LookingatFuselage) {
				Name = e.fuselagename;
				Pitch = e.fuselagepitch;
				Fuselagename = e.fuselagename;
				publicFuselagelength = e.fuselagelength;
				publicEmpennageheight = e.empennageheight;
				FuselageDragcount = e.fuselagedrag;
				thisPrice = e.fuselagecost;
				Last_UVtempFuselage = e.fuselageuvamount;
				publicEnginecount = e.enginenumber;
				publicEngine1Y = e.engine1y;
				publicEngine1X = e.engine1x;
				publicEngine1angle = e.engine1angle;
				publicEngine2Y = e.engine2y;
				publicEngine2X = e.engine2x;
				publicEngine2angle = e.engine2angle;
			}
			FuselageBoughtCheck ();
			speedcalc ();
		}
	}

	public void FloatForEach(){
		foreach (Floats e in floatlisted) {
			if (e.floatnumber == LookingatFloat) {
				Name = e.floatname;
				Pitch = e.floatpitch;
				Floatname = e.floatname;
				thisPrice = e.floatcost;
				Last_UVtempFloats = e.floatuvamount;
			}
			FloatsBoughtCheck ();
			speedcalc ();
		}
	}

	public void WingForEach(){
		foreach (Wings e in winglisted) {
			if (e.wingnumber == LookingatWing) {
				Name = e.wingname;
				Pitch = e.wingpitch;
				Wingname = e.wingname;
				WingDragcount = e.wingdrag;
				thisPrice = e.wingcost;
				Last_UVtempWings = e.winguvamount;
			}
			WingsBoughtCheck ();
			speedcalc ();
		}
	}

	public void RadiatorForEach(){
		foreach (Radiators e in radiatorlisted) {
			if (e.radiatornumber == LookingatRadiator) {
				Radname = e.radiatorname;
				Name = e.radiatorname;
				// Radiators show their slot number as the pitch text.
				Pitch = LookingatRadiator.ToString ();
				thisPrice = e.radiatorcost;
				Last_UVtempRadiator = e.radiatoruvamount;
			}
			// RadiatorForEach does not call a bought check itself. Callers run RadiatorBoughtCheck
			// afterwards when the price must reflect ownership.
			speedcalc ();
		}
	}

	public void EngineBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Engines.Length; count++) {
			// Owned parts are stored as "<index>uv<variant>"; engine 2 with variant 1 gives
			// "2uv1". An exact match means the part is owned and its price drops to 0. An empty
			// owned list leaves the price as it was.
			if (SerializedData.g_data.g_Engines [count] == LookingatEngine.ToString () + "uv" + LookingatEngine_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}


	public void RadiatorBoughtCheck(){
		// Radiator ownership is one flag per slot rather than a key list. An index outside 0 to 7,
		// such as 99, matches nothing.
		if ((LookingatRadiator == 0)&&(SerializedData.g_data.g_0_Radiatorbought==1)) {
			thisPrice = 0;
			// Only the portrait Sell button is turned on here; DoTheView chooses the buttons again
			// on the next redraw.
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 1)&&(SerializedData.g_data.g_1_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 2)&&(SerializedData.g_data.g_2_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 3)&&(SerializedData.g_data.g_3_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 4)&&(SerializedData.g_data.g_4_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 5)&&(SerializedData.g_data.g_5_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 6)&&(SerializedData.g_data.g_6_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
		if ((LookingatRadiator == 7)&&(SerializedData.g_data.g_7_Radiatorbought==1)) {
			thisPrice = 0;
			PortSellButton.SetActive (true);
		}
	}

	public void EmpBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Emps.Length; count++) {
			if (SerializedData.g_data.g_Emps [count] == LookingatEmp.ToString () + "uv" + LookingatEmp_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}

	public void PropBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Props.Length; count++) {
			if (SerializedData.g_data.g_Props [count] == LookingatProp.ToString () + "uv" + LookingatProp_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}

	public void FuselageBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Fuselages.Length; count++) {
			if (SerializedData.g_data.g_Fuselages [count] == LookingatFuselage.ToString () + "uv" + LookingatFuselage_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}

	public void FloatsBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Floats.Length; count++) {
			if (SerializedData.g_data.g_Floats [count] == LookingatFloat.ToString () + "uv" + LookingatFloat_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}

	public void WingsBoughtCheck(){
		for (int count = 0; count < SerializedData.g_data.g_Wings.Length; count++) {
			if (SerializedData.g_data.g_Wings [count] == LookingatWing.ToString () + "uv" + LookingatWing_uv.ToString ()) {
				thisPrice = 0;
			}
		}
	}

	//the deal with INIT scripts is that they are the only ones based on publics which can cause real 
	//movement, or product a unity destroy or instatiate.  So what these do is destroy the previous
	//gameobject, and make a new on and set it to the new values.  They are kept expliit because I
	//find it can be a little fiddly messing about with things.  If you go the hudraulic route, as I
	//did with e.g. init_Engine, you have to name specifically the gameobject within that init procedure
	//because it might well be the case that the function initing something is called from another
	//script.  It's alittle bit naughty usually to do it this way that just these sorts of functions
	//are the only ones which call on objects which are not already set.  But you just have to stop expecting everything you run to be satisfied hydraulically.  So there are lots
	//of them, sorry.

	public void init_Fuselage(){
		// Find runs before Instantiate, so it hits the old object, not the new one. Destroy
		// removes it at the end of the frame.
		Destroy(GameObject.Find ("fuselageobject"));
		// The resource name is built from the index and variant: fuselage 3 with variant 0 loads
		// "f3uv0".
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("f"+LookingatFuselage.ToString()+"uv"+LookingatFuselage_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		// Each part is parented to "coathook" and placed in its local space, so moving the hook
		// moves the whole plane.
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		InstantiatedGamePrefab.transform.localPosition = new Vector3(0,0,0);
		InstantiatedGamePrefab.name = "fuselageobject";
	}

	/// <summary>
	/// Removes all eight radiator objects, then creates each slot that is bought or currently
	/// previewed. Slots 0, 1, 5 and 6 are named after the fuselage index, slots 2 to 4 after the
	/// wing, and slot 7 after the float.
	/// </summary>
	public void init_Radiator(){
		Destroy(GameObject.Find ("radiator0"));
		Destroy(GameObject.Find ("radiator1"));
		Destroy(GameObject.Find ("radiator2"));
		Destroy(GameObject.Find ("radiator3"));
		Destroy(GameObject.Find ("radiator4"));
		Destroy(GameObject.Find ("radiator5"));
		Destroy(GameObject.Find ("radiator6"));
		Destroy(GameObject.Find ("radiator7"));
		// Created when bought, or when this slot is being browsed, so an unowned slot can be
		// previewed before purchase.
		if ((SerializedData.g_data.g_0_Radiatorbought == 1) || (LookingatRadiator == 0)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad0_plane" + LookingatFuselage.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			// Placed at the engine front, 0.4 back from its tip. For example, mount X 0 and engine
			// length 1.2 give z = 0.8.
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, publicEngine1Y, publicEngine1X + publicEnginelength - 0.4f);
			// A reversed engine (yaw 180) places the radiator at the mount itself instead.
			if (publicEngine1angle == 180) {
				InstantiatedGamePrefab.transform.localPosition = new Vector3 (publicEngine1X, publicEngine1Y, 0);
			}
			InstantiatedGamePrefab.name = "radiator0";
		}
		if ((SerializedData.g_data.g_1_Radiatorbought == 1) || (LookingatRadiator == 1)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad1_plane" + LookingatFuselage.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, publicEngine1Y, publicEngine1X + publicEnginelength - 0.4f);
			if (publicEngine1angle == 180) {
				InstantiatedGamePrefab.transform.localPosition = new Vector3 (publicEngine1X, publicEngine1Y, 0);
			}
			InstantiatedGamePrefab.name = "radiator1";
		}
		if ((SerializedData.g_data.g_2_Radiatorbought == 1) || (LookingatRadiator == 2)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad2_plane" + LookingatWing.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator2";
		}
		if ((SerializedData.g_data.g_3_Radiatorbought == 1) || (LookingatRadiator == 3)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad3_plane" + LookingatWing.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator3";
		}
		if ((SerializedData.g_data.g_4_Radiatorbought == 1) || (LookingatRadiator == 4)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad4_plane" + LookingatWing.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator4";
		}
		if ((SerializedData.g_data.g_5_Radiatorbought == 1) || (LookingatRadiator == 5)) {
			// This slot's prefab depends on both the fuselage and the engine, for example
			// "rad5_plane2_eng3".
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad5_plane" + LookingatFuselage.ToString ()+"_eng"+LookingatEngine.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator5";
		}
		if ((SerializedData.g_data.g_6_Radiatorbought == 1) || (LookingatRadiator == 6)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad6_plane" + LookingatFuselage.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator6";
		}
		if ((SerializedData.g_data.g_7_Radiatorbought == 1) || (LookingatRadiator == 7)) {
			GameObject InstantiatedGamePrefab = (GameObject)Instantiate (Resources.Load ("rad7_plane" + LookingatFloat.ToString ()), new Vector3 (0f, 0f, 0f), Quaternion.Euler (270f, 0.0f, 0));
			InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, 0, 0);
			InstantiatedGamePrefab.name = "radiator7";
		}
	}

	public void init_Engine(){
		Destroy(GameObject.Find ("engineobject"));
		// The engine loads "e<index>uv<variant>", sits at the fuselage's engine mount, and is
		// yawed by the mount angle.
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("e"+LookingatEngine.ToString()+"uv"+LookingatEngine_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		InstantiatedGamePrefab.transform.localPosition = new Vector3(publicEngine1X,publicEngine1Y,0);
		InstantiatedGamePrefab.transform.localEulerAngles = new Vector3(0f,publicEngine1angle,0);
		InstantiatedGamePrefab.name = "engineobject";
	}

	public void init_Wing(){
		Destroy(GameObject.Find ("wingobject"));
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("w"+LookingatWing.ToString()+"uv"+LookingatWing_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		InstantiatedGamePrefab.transform.localPosition = new Vector3(0,0,0);
		InstantiatedGamePrefab.name = "wingobject";
	}

	public void init_Float(){
		Destroy(GameObject.Find ("floatobject"));
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("float"+LookingatFloat.ToString()+"uv"+LookingatFloat_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		InstantiatedGamePrefab.transform.localPosition = new Vector3(0,0,0);
		InstantiatedGamePrefab.name = "floatobject";
	}

	public void init_Emp(){
		Destroy(GameObject.Find ("empobject"));
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("emp"+LookingatEmp.ToString()+"uv"+LookingatEmp_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		// The tail sits at the empennage height and one fuselage length behind the hook; a length
		// of 5 gives z = -5.
		InstantiatedGamePrefab.transform.localPosition = new Vector3(0,publicEmpennageheight,-publicFuselagelength);
		InstantiatedGamePrefab.name = "empobject";
	}

	public void init_Prop(){
		Destroy(GameObject.Find ("propobject"));
		Debug.Log ("prop" + LookingatProp.ToString () + "uv" + LookingatProp_uv.ToString ());
		GameObject InstantiatedGamePrefab = (GameObject)Instantiate(Resources.Load("prop"+LookingatProp.ToString()+"uv"+LookingatProp_uv.ToString()), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0.0f,0));
		InstantiatedGamePrefab.transform.parent = GameObject.Find ("coathook").transform;
		// The propeller goes at the engine's far end along its facing. Yaw 0 with length 1.4 and
		// mount X 0 gives z = 1.4; yaw 180 gives z = -1.4. Other angles leave the position where
		// parenting put it.
		if (publicEngine1angle == 180) {
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, publicEngine1Y, -(publicEnginelength + publicEngine1X));
		}
		if (publicEngine1angle == 0) {
			InstantiatedGamePrefab.transform.localPosition = new Vector3 (0, publicEngine1Y, publicEnginelength + publicEngine1X);
		}
        InstantiatedGamePrefab.transform.localEulerAngles = new Vector3(0f, publicEngine1angle, 0);
		InstantiatedGamePrefab.name = "propobject";
	}

	public void init_Shop(){
	}


	//all of this is dealing with the display aminities of the dpad, up and down buttons.  The 
	//XAdvisibility means that we can't arrows us into the non-existant, setting the button to false

	public void floatbuttons(){
		// Starts with both arrows shown and hides Up at the last index and Down at 0.
		// Dpadvisibility must run afterwards to apply the result.
		Show_dpad ();
		if (LookingatFloat == LastFloat) {
			UpButtonVis = false;
		}
		if (LookingatFloat == 0) {
			DownButtonVis = false;
		}
	}

	public void wingbuttons(){
		Show_dpad ();
		if (LookingatWing == LastWing) {
			UpButtonVis = false;
		}
		if (LookingatWing == 0) {
			DownButtonVis = false;
		}
	}

	public void fuselagebuttons(){
		Show_dpad ();
		if (LookingatFuselage == LastFuselage) {
			UpButtonVis = false;
		}
		if (LookingatFuselage == 0) {
			DownButtonVis = false;
		}
	}

	public void enginebuttons(){
		Show_dpad ();
		if (LookingatEngine == LastEngine) {
			UpButtonVis = false;
		}
		if (LookingatEngine == 0) {
			DownButtonVis = false;
		}
	}

	public void empbuttons(){
		Show_dpad ();
		if (LookingatEmp == LastEmp) {
			UpButtonVis = false;
		}
		if (LookingatEmp == 0) {
			DownButtonVis = false;
		}
	}

	public void radiatorbuttons(){
		Show_dpad ();
		// The top radiator slot is fixed at 7, matching the eight slots in the catalog.
		if (LookingatRadiator == 7) {
			UpButtonVis = false;
		}
		if (LookingatRadiator == 0) {
			DownButtonVis = false;
		}
	}

	public void propbuttons(){
		Show_dpad ();
		if (LookingatProp == LastProp) {
			UpButtonVis = false;
		}
		if (LookingatProp == 0) {
			DownButtonVis = false;
		}
	}


	//===========

	public void empBuy(){
		// Records the viewed empennage as installed, then charges thisPrice, which is 0 for an
		// owned part, so reinstalling is free.
		SerializedData.g_data.g_Emptype=LookingatEmp;
		SerializedData.g_data.g_EmpUVtype=LookingatEmp_uv;
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		// A key is appended only when money was paid, so installing an owned part adds no second
		// copy of its key.
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Emps, SerializedData.g_data.g_Emps.Length + 1);
			SerializedData.g_data.g_Emps [SerializedData.g_data.g_Emps.Length-1] = LookingatEmp.ToString () + "uv" + LookingatEmp_uv.ToString ();
		}
        thisPrice = 0;
        // Integer division: empennage 3 gives 3/10 = 0, so any index below 10 stores a turn speed
        // of 1.
        SerializedData.g_data.g_TurnSpeed = 1 + LookingatEmp / 10;
        speedsave();
        SerializedData.g_data.g_Save();
        EmpBoughtCheck ();
		UI_change = true;
    }

    public void radiatorBuy()
    {
		// Marks the viewed slot as bought and stores its variant. Other slots are left as they
		// are.
		if (LookingatRadiator == 0) {
			SerializedData.g_data.g_0_Radiatorbought = 1;
			SerializedData.g_data.g_0_Radiatortype = LookingatRadiator0_uv;
		}
		if (LookingatRadiator == 1) {
			SerializedData.g_data.g_1_Radiatorbought = 1;
			SerializedData.g_data.g_1_Radiatortype = LookingatRadiator1_uv;
		}
		if (LookingatRadiator == 2) {
			SerializedData.g_data.g_2_Radiatorbought = 1;
			SerializedData.g_data.g_2_Radiatortype = LookingatRadiator2_uv;
		}
		if (LookingatRadiator == 3) {
			SerializedData.g_data.g_3_Radiatorbought = 1;
			SerializedData.g_data.g_3_Radiatortype = LookingatRadiator3_uv;
		}
		if (LookingatRadiator == 4) {
			SerializedData.g_data.g_4_Radiatorbought = 1;
			SerializedData.g_data.g_4_Radiatortype = LookingatRadiator4_uv;
		}
		if (LookingatRadiator == 5) {
			SerializedData.g_data.g_5_Radiatorbought = 1;
			SerializedData.g_data.g_5_Radiatortype = LookingatRadiator5_uv;
		}
		if (LookingatRadiator == 6) {
			SerializedData.g_data.g_6_Radiatorbought = 1;
			SerializedData.g_data.g_6_Radiatortype = LookingatRadiator6_uv;
		}
		if (LookingatRadiator == 7) {
			SerializedData.g_data.g_7_Radiatorbought = 1;
			SerializedData.g_data.g_7_Radiatortype = LookingatRadiator7_uv;
		}
		SerializedData.g_data.g_Save();
        // The save runs before the charge, and again after it, so the final save holds the reduced
        // credits.
        SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		thisPrice = 0;
        SetTexts ();
		speedsave();
        SerializedData.g_data.g_Save();
        init_Radiator ();
		UI_change = true;
    }

	public void radiatorSell(){
		if (LookingatRadiator == 0) {
			SerializedData.g_data.g_0_Radiatorbought = 0;
			SerializedData.g_data.g_0_Radiatortype = LookingatRadiator0_uv;
		}
		if (LookingatRadiator == 1) {
			SerializedData.g_data.g_1_Radiatorbought = 0;
			SerializedData.g_data.g_1_Radiatortype = LookingatRadiator1_uv;
		}
		if (LookingatRadiator == 2) {
			SerializedData.g_data.g_2_Radiatorbought = 0;
			SerializedData.g_data.g_2_Radiatortype = LookingatRadiator2_uv;
		}
		if (LookingatRadiator == 3) {
			SerializedData.g_data.g_3_Radiatorbought = 0;
			SerializedData.g_data.g_3_Radiatortype = LookingatRadiator3_uv;
		}
		if (LookingatRadiator == 4) {
			SerializedData.g_data.g_4_Radiatorbought = 0;
			SerializedData.g_data.g_4_Radiatortype = LookingatRadiator4_uv;
		}
		if (LookingatRadiator == 5) {
			SerializedData.g_data.g_5_Radiatorbought = 0;
			SerializedData.g_data.g_5_Radiatortype = LookingatRadiator5_uv;
		}
		if (LookingatRadiator == 6) {
			SerializedData.g_data.g_6_Radiatorbought = 0;
			SerializedData.g_data.g_6_Radiatortype = LookingatRadiator6_uv;
		}
		if (LookingatRadiator == 7) {
			SerializedData.g_data.g_7_Radiatorbought = 0;
			SerializedData.g_data.g_7_Radiatortype = LookingatRadiator7_uv;
		}
		// After a purchase the shown price is 0, so the catalog price is looked up again here
		// before the refund.
		RadiatorForEach ();
		SerializedData.g_data.g_Save();
		// Integer division refunds a fifth: a slot costing 3000 returns 600, and one costing 1000
		// returns 200.
		SerializedData.g_data.g_credits+=thisPrice/5;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		speedsave();
		SerializedData.g_data.g_Save();
		init_Radiator ();
		UI_change = true;
	}


	public void propBuy(){
		// The propeller is saved as its "<index>uv<variant>" key string, which PropFromString
		// parses back on load.
		SerializedData.g_data.g_Proptype=LookingatProp.ToString()+"uv"+LookingatProp_uv.ToString() ;
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Props, SerializedData.g_data.g_Props.Length + 1);
			SerializedData.g_data.g_Props [SerializedData.g_data.g_Props.Length-1] = LookingatProp.ToString () + "uv" + LookingatProp_uv.ToString ();
		}
		thisPrice = 0;
		speedsave();
		SerializedData.g_data.g_Save();
		UI_change = true;
    }

	public void engineBuy(){
		// Saves the engine together with the mount position, angle and length taken from the
		// current fuselage lookup, so later scenes can place it without the catalogs.
		SerializedData.g_data.g_Enginetype=LookingatEngine;
		SerializedData.g_data.g_EngineUVtype=LookingatEngine_uv;
		SerializedData.g_data.g_Enginex=publicEngine1X;
		SerializedData.g_data.g_Enginey=publicEngine1Y;
		SerializedData.g_data.g_Engine1angle=publicEngine1angle;
		SerializedData.g_data.g_Horsepower=thisHP;
		SerializedData.g_data.g_Enginelength=publicEnginelength;
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Engines, SerializedData.g_data.g_Engines.Length + 1);
			SerializedData.g_data.g_Engines [SerializedData.g_data.g_Engines.Length-1] = LookingatEngine.ToString () + "uv" + LookingatEngine_uv.ToString ();
		}
		thisPrice = 0;
		speedsave();
		SerializedData.g_data.g_Save();
		UI_change = true;
    }

	public void fuselageBuy(){
		// Stores the fuselage lengths so goHangar can restore the tail placement from the save.
		SerializedData.g_data.g_Fuselagetype=LookingatFuselage;
		SerializedData.g_data.g_FuselageUVtype=LookingatFuselage_uv;
		SerializedData.g_data.g_Fuselagelength=publicFuselagelength;
		SerializedData.g_data.g_Empennageheight=publicEmpennageheight;
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Fuselages, SerializedData.g_data.g_Fuselages.Length + 1);
			SerializedData.g_data.g_Fuselages [SerializedData.g_data.g_Fuselages.Length-1] = LookingatFuselage.ToString () + "uv" + LookingatFuselage_uv.ToString ();
		}
		thisPrice = 0;
		speedsave();
		SerializedData.g_data.g_Save();
		UI_change = true;
    }

	public void wingBuy(){
		SerializedData.g_data.g_Wingtype=LookingatWing;
		SerializedData.g_data.g_WingUVtype=LookingatWing_uv;
		Debug.Log("wingbuy");
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Wings, SerializedData.g_data.g_Wings.Length + 1);
			SerializedData.g_data.g_Wings [SerializedData.g_data.g_Wings.Length-1] = LookingatWing.ToString () + "uv" + LookingatWing_uv.ToString ();
		}
		thisPrice = 0;
		speedsave();
		SerializedData.g_data.g_Save();
		UI_change=true;
    }

	public void FloatBuy() {
		SerializedData.g_data.g_Floattype=LookingatFloat;
		SerializedData.g_data.g_FloatUVtype=LookingatFloat_uv;
		SerializedData.g_data.g_credits-=thisPrice;
		creditstextland.text= SerializedData.g_data.g_credits.ToString ();
		creditstextport.text= SerializedData.g_data.g_credits.ToString ();
		SetTexts ();
		if (thisPrice != 0) {
			Array.Resize<string> (ref SerializedData.g_data.g_Floats, SerializedData.g_data.g_Floats.Length + 1);
			SerializedData.g_data.g_Floats [SerializedData.g_data.g_Floats.Length-1] = LookingatFloat.ToString () + "uv" + LookingatFloat_uv.ToString ();
		}
		thisPrice = 0;
		speedsave();
		SerializedData.g_data.g_Save();
		UI_change = true;
    }

	public void speedcalc(){
		// Uses the installed types, with the engine weighted three times. Engine 2, fuselage 1,
		// float 0 and wing 1 give (6+1+0+1)*7.7 = 61.6, plus 100 = 161.6, which rounds to 162. The
		// result is written into the save and saved.
		totalSpeed = Mathf.RoundToInt(100+((SerializedData. g_data.g_Enginetype*3)+SerializedData.g_data.g_Fuselagetype+SerializedData.g_data.g_Floattype+SerializedData.g_data.g_Wingtype)*7.7f);
        SerializedData.g_data.g_MaxSpeed = totalSpeed;
        SerializedData.g_data.g_Save();
    }

	public void speedsave(){
		// speedcalc's formula, so a purchase and a later browse store the same speed.
		speedcalc ();
    }			

	//the fromstring derives public ints for what's being looked at from the saved file string. Bit of scattered lit in this
	//section, needs rationalising.

	public void EmpFromString() {			
		// Points the empennage browser at the installed empennage and variant.
		LookingatEmp=SerializedData.g_data.g_Emptype;
		LookingatEmp_uv = SerializedData.g_data.g_EmpUVtype;

	}

	public void PropFromString() {
		// Parses "<index>uv<variant>". For "2uv1", the first 'u' is at 1, so the index is "2"; the
		// last 'v' is at 2, so the variant starts at 3 and runs 1 character, giving "1". A string
		// without 'u' or with non-digits makes Substring or Convert.ToInt32 throw.
		int charLocationtop = SerializedData.g_data.g_Proptype.LastIndexOf("v") + 1;
		int charLocationuv = SerializedData.g_data.g_Proptype.IndexOf("u");
		string firstpart = SerializedData.g_data.g_Proptype.Substring(0,charLocationuv);

		LookingatProp=Convert.ToInt32 (firstpart);

		int lengthofsecond= SerializedData.g_data.g_Proptype.Length-charLocationtop;
		string lastpart = SerializedData.g_data.g_Proptype.Substring(charLocationtop,lengthofsecond);
		LookingatProp_uv=Convert.ToInt32 (lastpart);
    }			

	public void WingFromString(){
		LookingatWing=SerializedData.g_data.g_Wingtype;
		LookingatWing_uv=SerializedData.g_data.g_WingUVtype;

    }

	public void FuselageFromString() {			
		LookingatFuselage=SerializedData.g_data.g_Fuselagetype;
		LookingatFuselage_uv=SerializedData.g_data.g_FuselageUVtype;
    }

	public void FloatFromString(){			
		LookingatFloat=SerializedData.g_data.g_Floattype;
		LookingatFloat_uv=SerializedData.g_data.g_FloatUVtype;

	}

	public void EngineFromString(){	
		LookingatEngine=SerializedData.g_data.g_Enginetype;
		LookingatEngine_uv=SerializedData.g_data.g_EngineUVtype;
    }

    //Four buttons on UV scrren

	public void UVButton_1(){
		// Selects texture variant 0 for the active part and rebuilds only that part's prefab.
		// UVButton_2 to UVButton_4 do the same for variants 1 to 3.
		if (Engine_UI) {
			LookingatEngine_uv=0;
			init_Engine ();
		}
		if (Float_UI) {			
			LookingatFloat_uv=0;
			init_Float ();
		}
		if (Fuselage_UI) {
			LookingatFuselage_uv=0;
			init_Fuselage ();
		}
		if (Wing_UI) {
			LookingatWing_uv=0;
			init_Wing ();
		}
		if (Emp_UI) {
			LookingatEmp_uv=0;
			init_Emp ();
		}
		if (Prop_UI) {
			LookingatProp_uv=0;
			init_Prop ();
		}
		if (Rad_UI) {
		}
    }

    //two

	public void UVButton_2(){
		if (Engine_UI) {			
			LookingatEngine_uv=1;
			init_Engine ();
		}
		if (Float_UI) {			
			LookingatFloat_uv=1;
			init_Float ();
		}
		if (Fuselage_UI) {
			LookingatFuselage_uv=1;
			init_Fuselage ();
		}
		if (Wing_UI) {
			LookingatWing_uv=1;
			init_Wing ();
		}
		if (Emp_UI) {
			LookingatEmp_uv=1;
			init_Emp ();
		}
		if (Prop_UI) {
			LookingatProp_uv=1;
			init_Prop ();
		}
		if (Rad_UI) {
		}
    }

    //three

	public void UVButton_3(){
		if (Engine_UI) {			
			LookingatEngine_uv=2;
			init_Engine ();
		}
		if (Float_UI) {			
			LookingatFloat_uv=2;
			init_Float ();
		}
		if (Fuselage_UI) {
			LookingatFuselage_uv=2;
			init_Fuselage ();
		}
		if (Wing_UI) {
			LookingatWing_uv=2;
			init_Wing ();
		}
		if (Emp_UI) {
			LookingatEmp_uv=2;
			init_Emp ();
		}
		if (Prop_UI) {
			LookingatProp_uv=2;
			init_Prop ();
		}
		if (Rad_UI) {
		}
    }


	//four

	public void UVButton_4(){
		if (Engine_UI) {
			LookingatEngine_uv=3;
			init_Engine ();
		}
		if (Float_UI) {			
			LookingatFloat_uv=3;
			init_Float ();
		}
		if (Fuselage_UI) {
			LookingatFuselage_uv=3;
			init_Fuselage ();
		}
		if (Wing_UI) {
			LookingatWing_uv=3;
			init_Wing ();
		}
		if (Emp_UI) {
			LookingatEmp_uv=3;
			init_Emp ();
		}
		if (Prop_UI) {
			LookingatProp_uv=3;
			init_Prop ();
		}
		if (Rad_UI) {
		}
    }

    public void RadiatorGetSaved(){
		// Copies each bought slot's saved variant into its static. Slots that are not bought keep
		// whatever value their static already held.
		if (SerializedData.g_data.g_0_Radiatorbought == 1) {
			LookingatRadiator0_uv = SerializedData.g_data.g_0_Radiatortype;
		}
		if (SerializedData.g_data.g_1_Radiatorbought == 1) {
			LookingatRadiator1_uv = SerializedData.g_data.g_1_Radiatortype;
		}
		if (SerializedData.g_data.g_2_Radiatorbought == 1) {
			LookingatRadiator2_uv = SerializedData.g_data.g_2_Radiatortype;
		}
		if (SerializedData.g_data.g_3_Radiatorbought == 1) {
			LookingatRadiator3_uv = SerializedData.g_data.g_3_Radiatortype;
		}
		if (SerializedData.g_data.g_4_Radiatorbought == 1) {
			LookingatRadiator4_uv = SerializedData.g_data.g_4_Radiatortype;
		}
		if (SerializedData.g_data.g_5_Radiatorbought == 1) {
			LookingatRadiator5_uv = SerializedData.g_data.g_5_Radiatortype;
		}
		if (SerializedData.g_data.g_6_Radiatorbought == 1) {
			LookingatRadiator6_uv = SerializedData.g_data.g_6_Radiatortype;
		}
		if (SerializedData.g_data.g_7_Radiatorbought == 1) {
			LookingatRadiator7_uv = SerializedData.g_data.g_7_Radiatortype;
		}
    }

	public void SetTexts() {
		// Writes every shared value to both the landscape and the portrait label, so switching
		// layout needs no copy step.
		Speedtext.text = totalSpeed.ToString (); 
		Portspeedtext.text = totalSpeed.ToString (); 
		Costtext.text = thisPrice.ToString ();
		PortCosttext.text = thisPrice.ToString ();
		Fuselagetext.text = Fuselagename;
		PortFuselagetext.text = Fuselagename;
		Enginetext.text = Enginename;
		PortEnginetext.text = Enginename;
		Floattext.text = Floatname;
		PortFloattext.text = Floatname;

		Wingtext.text = Wingname;
		PortWingtext.text = Wingname;
		Emptext.text = Empname;
		PortEmptext.text = Empname;
		Proptext.text = Propname;
		PortProptext.text = Propname;
		Radtext.text = Radname;
		PortRadtext.text = Radname;
	}

	public void SetFalse() {
		// Hides every layout-specific root so DoTheView can turn on exactly one set.
		Buttons.gameObject.SetActive (false);
		PortButtons.gameObject.SetActive (false);
		LandUI.gameObject.SetActive (false);
		PortUI.gameObject.SetActive (false);
		HangarUI.gameObject.SetActive (false);
		PortHangarUI.gameObject.SetActive (false);
		ShopUI.gameObject.SetActive (false);
		PortShopUI.gameObject.SetActive (false);
		LandDetails.gameObject.SetActive (false);
		PortDetails.gameObject.SetActive (false);
	}

	public void Show_dpad() {
		// Resets both arrows to visible before a buttons method hides the ends.
		DownButtonVis = true;
		UpButtonVis = true;
	}

	//DPAD NORTH SOUTH
	public void Dpadvisibility(){
		// Hides all four arrows, then shows the wanted ones for the current layout only.
		allvisfalse ();
		if (DownButtonVis) {
			if (Layout == 0) {
				PortDownButton.gameObject.SetActive (true);
			}
			if (Layout == 1) {
				LandDownButton.gameObject.SetActive (true);
			}
		}

		if (UpButtonVis) {
			if (Layout == 0) {
				PortUpButton.gameObject.SetActive (true);
			}
			if (Layout == 1) {
				LandUpButton.gameObject.SetActive (true);
			}
		}
	}

	public void allvisfalse(){
		PortDownButton.gameObject.SetActive (false);
		LandDownButton.gameObject.SetActive (false);
		PortUpButton.gameObject.SetActive (false);
		LandUpButton.gameObject.SetActive (false);
	}

	public void showdetails(){
		// Sets the flag and redraws immediately instead of waiting for Update.
		Detail_UI=true;
		Debug.Log("DETAILSDETAILSDETAILS");
		DoTheView ();
	}

	public void hidedetails(){
		Detail_UI=false;
		Debug.Log("DETAILSDETAILSDETAILS");
		DoTheView ();
	}

	public void toggletech(){
		// Hides the panel, then shows it again only when the flag is now on; Update handles its
		// scale while it is open.
		showtech = !showtech;
		tech.gameObject.SetActive (false);
		if (showtech) {
		  tech.gameObject.SetActive (true);
		}
	}

	public void leavetech(){
		showtech = false;
		tech.gameObject.SetActive (false);
	}

	public void toggle_tutorial(){
		// Saves the new setting at once, so the choice persists across scenes.
		showtutorial = !showtutorial;
		SerializedData.g_data.g_showtutorial = showtutorial;
		SerializedData.g_data.g_Save ();
		TipsOn.gameObject.SetActive (false);
		if (showtutorial) {
			TipsOn.gameObject.SetActive (true);
		}
	}

	public void all_cams_down()
	{
		// Untags and disables both cameras, so setcam can enable one.
		maincam.tag="Untagged";
		maincam.enabled = false;
		circlecam.tag="Untagged";
		circlecam.enabled=false;

	}

	public void switch_cameras() {
		// Picks the camera that is currently off. If both are on, the second check wins and
		// circlecam is chosen.
		if (circlecam.enabled) {
			cameraselector=1;
		}
		if (maincam.enabled) {
			cameraselector=2;
		}
		setcam (ref cameraselector);
	}

	public void setcam(ref int selected) {
		all_cams_down ();
		// 1 enables maincam and 2 enables circlecam; any other value leaves both off after
		// all_cams_down.
		if (selected == 1) {
			maincam.enabled = true;
		}

		if (selected == 2) {
			circlecam.enabled = true;
		}
	}

	public void Back(){
		// Only releases the banner; the scene stays loaded.
		leaving ();
	}

	private void RequestBanner()
	{
		// Builds a request with default options and loads it into a new banner at the top of the
		// screen. The new banner replaces the reference, so callers destroy the old one first.
		AdRequest request = new AdRequest.Builder()
			.Build();
		// Create a 320x50 banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}


	public void givebucks() {
		// Overwrites the credits with 1,000,000 and saves, without refreshing the credit labels.
		SerializedData.g_data.g_credits=1000000;
		SerializedData.g_data.g_Save();
	}

	public void leaving() {
		// Releases the banner if one exists; bannerView itself is not cleared.
		if (bannerView != null) {
			bannerView.Destroy ();
		}
	}
}
