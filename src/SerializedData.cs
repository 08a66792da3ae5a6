/*
 * Keeps player progress and plane setup in playerinfo.dat under Unity's persistent data path,
 * using BinaryFormatter. SerializedData's public fields hold the live state. g_Save copies each
 * field into a PlayerData snapshot and serializes it. g_Load deserializes a snapshot, with
 * PlayerDataBinder limiting which types may be resolved, and copies fields back according to the
 * version stored in the file. Awake fills Defaults, loads over them, survives scene changes,
 * publishes itself as g_data and saves at once. The field lists of the two classes and the copies
 * in g_Save and g_Load must be kept in step, or a value is silently not persisted.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

/// <summary>
/// This type's name and field names make up the on-disk format, so changing them affects how files
/// already written are read.
/// </summary>
[System.Serializable]
class PlayerData {

	
	/// <summary>
	/// Written from SerializedData.version; g_Load compares the file's copy with thresholds 1 to 4
	/// to decide which fields to take.
	/// </summary>
	public int version;
	public bool g_ads;
	public float g_pedalscale;
	public int g_credits;
	public string[] g_Emps;
	public string[] g_Props;
	public string[] g_Engines; //reverse is used in controlhand, set0(4)==open
	public string[] g_Fuselages;
	public string[] g_Floats;
	public string[] g_Wings;

	public bool g_showtutorial;

	public int g_Enginetype;
	public int g_EngineUVtype;
	public float g_Enginex;
	public float g_Enginey;
	public float g_Enginelength;
	public int g_Engine1angle;


	public int g_Fuselagetype;
	public int g_FuselageUVtype;

	/// <summary>
	/// There are eight numbered slots, 0 to 7, each held as its own field and copied by name in
	/// g_Save and g_Load.
	/// </summary>
	public int g_0_Radiatortype;
	public int g_1_Radiatortype;
	public int g_2_Radiatortype;
	public int g_3_Radiatortype;
	public int g_4_Radiatortype;
	public int g_5_Radiatortype;
	public int g_6_Radiatortype;
	public int g_7_Radiatortype;

	public int g_0_Radiatorbought;
	public int g_1_Radiatorbought;
	public int g_2_Radiatorbought;
	public int g_3_Radiatorbought;
	public int g_4_Radiatorbought;
	public int g_5_Radiatorbought;
	public int g_6_Radiatorbought;
	public int g_7_Radiatorbought;
	
	public int g_Wingtype;
	public int g_WingUVtype;

	public int g_Floattype;
	public int g_FloatUVtype;

	public string g_Proptype;

	public int g_Emptype;
	public int g_EmpUVtype;

	public float g_MaxSpeed;
	public float g_Horsepower;
	public float g_TurnSpeed;
	public float g_Fuselagelength;
	public float g_Empennageheight;
}

// only lets the save file's own types through when loading
sealed class PlayerDataBinder : SerializationBinder {

	/// <summary>
	/// The formatter calls this for type names found in the stream. It matches only the full names
	/// of PlayerData, string[] and string and ignores the assembly name, so a new PlayerData field
	/// of another named type needs a matching branch here.
	/// </summary>
	public override Type BindToType(string assemblyName, string typeName)
	{
		if (typeName == typeof(PlayerData).FullName) {
			return typeof(PlayerData);
		}
		if (typeName == typeof(string[]).FullName) {
			return typeof(string[]);
		}
		if (typeName == typeof(string).FullName) {
			return typeof(string);
		}
		// Anything else aborts Deserialize; g_Load does not catch it, so the exception leaves
		// Awake before g_data is assigned.
		throw new SerializationException ("Unexpected type in save file: " + typeName);
	}
}

public class SerializedData : MonoBehaviour {

	/// <summary>
	/// This stays null until an Awake completes, and a later SerializedData's Awake replaces it.
	/// </summary>
	public static SerializedData g_data;	// static instance so that others can get
	
	public int version;
	public bool g_ads;
	public float g_pedalscale;
	public int g_credits;
	public string[] g_Emps;
	public string[] g_Props;
	public string[] g_Engines; //reverse is used in controlhand, set0(4)==open
	public string[] g_Fuselages;
	public string[] g_Floats;
	public string[] g_Wings;
	
	public bool g_showtutorial;
	
	public int g_Enginetype;
	public int g_EngineUVtype;
	public float g_Enginex;
	public float g_Enginey;
	public float g_Enginelength;
	public int g_Engine1angle;

	public int g_Fuselagetype;
	public int g_FuselageUVtype;
	
	public int g_0_Radiatortype;
	public int g_1_Radiatortype;
	public int g_2_Radiatortype;
	public int g_3_Radiatortype;
	public int g_4_Radiatortype;
	public int g_5_Radiatortype;
	public int g_6_Radiatortype;
	public int g_7_Radiatortype;

	public int g_0_Radiatorbought;
	public int g_1_Radiatorbought;
	public int g_2_Radiatorbought;
	public int g_3_Radiatorbought;
	public int g_4_Radiatorbought;
	public int g_5_Radiatorbought;
	public int g_6_Radiatorbought;
	public int g_7_Radiatorbought;
	
	public int g_Wingtype;
	public int g_WingUVtype;
	
	public int g_Floattype;
	public int g_FloatUVtype;

	public string g_Proptype;
	
	public int g_Emptype;
	public int g_EmpUVtype;
	
	public float g_MaxSpeed;
	public float g_Horsepower;
	public float g_TurnSpeed;
	public float g_Fuselagelength;
	public float g_Empennageheight;

	void Awake()
	{
		// Defaults comes first so that any field a file of an older version does not supply keeps
		// a fresh-player value.
		Defaults ();

		Debug.Log (Application.persistentDataPath);

		// This overwrites only the fields that the file's version gates cover; with no file it
		// changes nothing.
		g_Load ();

		DontDestroyOnLoad(gameObject);	// save data will go with us into the next scene
		// It is published only after a load succeeds, so readers such as IntroPage.Start see
		// loaded values.
		g_data = this;

		// Because version now holds 5, this also rewrites an older file with the full current
		// field set.
		g_Save (); // this makes sure that there is a save file, even if we don't change anything
	}

	
	
	/// <summary>
	/// Builds a new PlayerData from the current fields and serializes it at once, so each array's
	/// contents are captured as they are at this call. IntroPage.Start calls this after changing
	/// g_ads.
	/// </summary>
	public void g_Save()
	{
		BinaryFormatter formatter = new BinaryFormatter ();
		// File.Create replaces any existing file before anything is written.
		FileStream stream = File.Create (Application.persistentDataPath + "/playerinfo.dat");
		
		PlayerData data = new PlayerData();
		
		data.version = version;
		data.g_ads = g_ads;
		data.g_pedalscale = g_pedalscale;
		data.g_credits = g_credits;
		data.g_Emps = g_Emps;
		data.g_Props = g_Props;
		data.g_Engines = g_Engines;
		data.g_Fuselages = g_Fuselages;
		data.g_Floats = g_Floats;
		data.g_Wings = g_Wings;
		
		data.g_showtutorial = g_showtutorial;
		
		data.g_Enginetype = g_Enginetype;
		data.g_EngineUVtype = g_EngineUVtype;
		data.g_Enginex = g_Enginex;
		data.g_Enginey = g_Enginey;
		data.g_Enginelength = g_Enginelength;
		data.g_Engine1angle = g_Engine1angle;
		
		data.g_Fuselagetype = g_Fuselagetype;
		data.g_FuselageUVtype = g_FuselageUVtype;
		
		data.g_0_Radiatortype = g_0_Radiatortype;
		data.g_1_Radiatortype = g_1_Radiatortype;
		data.g_2_Radiatortype = g_2_Radiatortype;
		data.g_3_Radiatortype = g_3_Radiatortype;
		data.g_4_Radiatortype = g_4_Radiatortype;
		data.g_5_Radiatortype = g_5_Radiatortype;
		data.g_6_Radiatortype = g_6_Radiatortype;
		data.g_7_Radiatortype = g_7_Radiatortype;
		
		data.g_0_Radiatorbought = g_0_Radiatorbought;
		data.g_1_Radiatorbought = g_1_Radiatorbought;
		data.g_2_Radiatorbought = g_2_Radiatorbought;
		data.g_3_Radiatorbought = g_3_Radiatorbought;
		data.g_4_Radiatorbought = g_4_Radiatorbought;
		data.g_5_Radiatorbought = g_5_Radiatorbought;
		data.g_6_Radiatorbought = g_6_Radiatorbought;
		data.g_7_Radiatorbought = g_7_Radiatorbought;
		
		data.g_Wingtype = g_Wingtype;
		data.g_WingUVtype = g_WingUVtype;
		
		data.g_Floattype = g_Floattype;
		data.g_FloatUVtype = g_FloatUVtype;
		
		data.g_Proptype = g_Proptype;
		
		data.g_Emptype = g_Emptype;
		data.g_EmpUVtype = g_EmpUVtype;

		data.g_MaxSpeed = g_MaxSpeed;
		data.g_Horsepower = g_Horsepower;
		data.g_TurnSpeed = g_TurnSpeed;
		data.g_Fuselagelength = g_Fuselagelength;
		data.g_Empennageheight = g_Empennageheight;
		
		formatter.Serialize (stream, data);
		stream.Close ();
	}

	/// <summary>
	/// Returns every field to its fresh-player value and writes it straight away, replacing the
	/// saved progress.
	/// </summary>
	public void g_Reset()
	{
		Defaults ();
		g_Save ();
	}


	/// <summary>
	/// When the file is absent the current values stay as they are. Otherwise each gate takes the
	/// fields that exist from that version on. For example, a version 3 file supplies g_pedalscale
	/// and the large block below, while g_ads and g_TurnSpeed keep their earlier values.
	/// </summary>
	public void g_Load()
	{
		if (File.Exists (Application.persistentDataPath + "/playerinfo.dat")) {
			BinaryFormatter formatter = new BinaryFormatter ();
			// The binder must be set before Deserialize so that it applies to every type read from
			// the stream.
			formatter.Binder = new PlayerDataBinder ();
			using FileStream stream = File.Open (Application.persistentDataPath + "/playerinfo.dat", FileMode.Open);
			
			// Throws if the stream cannot be read as a serialized PlayerData, and the exception is
			// not caught here.
			PlayerData data = (PlayerData)formatter.Deserialize (stream);
			stream.Close ();
			
			// The gates read the file's own version; version keeps the current one from Defaults,
			// which the next g_Save writes.


			if (data.version > 4) {
				// Only files at version 5 or higher supply this. IntroPage.Start then overwrites
				// it with its own inspector flag and saves.
				g_ads = data.g_ads;
			}

			if (data.version > 3) {
				// This comes from files at version 4 or higher.
				g_TurnSpeed = data.g_TurnSpeed;
			}

			if (data.version > 2) {
				// This comes from files at version 3 or higher.
				g_pedalscale = data.g_pedalscale;
				
			}

			// A file at version 1 or lower keeps all defaults.
			if (data.version > 1) {
				
				// Files at version 2 or higher supply the rest of the state. g_TurnSpeed,
				// g_pedalscale and g_ads are not in this block, so a version 2 file leaves
				// g_pedalscale at 1 from Defaults.
				g_credits = data.g_credits;
				// Arrays replace the two-slot defaults whole, so their length and contents are
				// whatever the file holds.
				g_Emps = data.g_Emps;
				g_Props = data.g_Props;
				g_Engines = data.g_Engines;
				g_Fuselages = data.g_Fuselages;
				g_Floats = data.g_Floats;
				g_Wings = data.g_Wings;
				
				g_showtutorial = data.g_showtutorial;
				
				g_Enginex = data.g_Enginex;
				g_Enginey = data.g_Enginey;
				g_Enginelength = data.g_Enginelength;
				g_Engine1angle = data.g_Engine1angle;
				g_Enginetype = data.g_Enginetype;
				g_EngineUVtype = data.g_EngineUVtype;
				
				g_Fuselagetype = data.g_Fuselagetype;
				g_FuselageUVtype = data.g_FuselageUVtype;
				
				g_0_Radiatortype = data.g_0_Radiatortype;
				g_1_Radiatortype = data.g_1_Radiatortype;
				g_2_Radiatortype = data.g_2_Radiatortype;
				g_3_Radiatortype = data.g_3_Radiatortype;
				g_4_Radiatortype = data.g_4_Radiatortype;
				g_5_Radiatortype = data.g_5_Radiatortype;
				g_6_Radiatortype = data.g_6_Radiatortype;
				g_7_Radiatortype = data.g_7_Radiatortype;
				
				g_0_Radiatorbought = data.g_0_Radiatorbought;
				g_1_Radiatorbought = data.g_1_Radiatorbought;
				g_2_Radiatorbought = data.g_2_Radiatorbought;
				g_3_Radiatorbought = data.g_3_Radiatorbought;
				g_4_Radiatorbought = data.g_4_Radiatorbought;
				g_5_Radiatorbought = data.g_5_Radiatorbought;
				g_6_Radiatorbought = data.g_6_Radiatorbought;
				g_7_Radiatorbought = data.g_7_Radiatorbought;
				
				g_Wingtype = data.g_Wingtype;
				g_WingUVtype = data.g_WingUVtype;
				
				g_Floattype = data.g_Floattype;
				g_FloatUVtype = data.g_FloatUVtype;
				
				g_Proptype = data.g_Proptype;
				
				g_Emptype = data.g_Emptype;
				g_EmpUVtype = data.g_EmpUVtype;
				
				g_MaxSpeed = data.g_MaxSpeed;
				g_Horsepower = data.g_Horsepower;
				g_Fuselagelength = data.g_Fuselagelength;
				g_Empennageheight = data.g_Empennageheight;
				
			}
		}
	}

	/// <summary>
	/// Sets the current format version and fresh-player values. Awake calls it before loading, and
	/// g_Reset calls it before saving.
	/// </summary>
	public void Defaults(){

		// g_Save writes this value, so the next g_Load passes every gate. A field gated on a
		// higher version needs this raised to match.
		version = 5;
		g_ads = true;
		g_credits = 5000;
		g_pedalscale = 1;
		
		// New arrays are made on each call, so a reset replaces the earlier array contents instead
		// of editing the old arrays in place.
		g_Emps = new string[2];
		g_Props = new string[2];
		g_Engines = new string[2];
		g_Fuselages = new string[2];
		g_Floats = new string[2];
		g_Wings = new string[2];
		g_showtutorial = true;
		
		// Both slots of each part list start with the same string, which g_Proptype also uses.
		g_Emps[0] = "0uv0";
		g_Props[0] = "0uv0";
		g_Engines[0] = "0uv0";
		g_Fuselages[0] = "0uv0";
		g_Floats[0] = "0uv0";
		g_Wings[0] = "0uv0";
		
		g_Emps[1] = "0uv0";
		g_Props[1] = "0uv0";
		g_Engines[1] = "0uv0";
		g_Fuselages[1] = "0uv0";
		g_Floats[1] = "0uv0";
		g_Wings[1] = "0uv0";
		
		
		g_Enginetype = 0;//0
		g_EngineUVtype = 0;
		g_Enginex = 0;
		g_Enginey = 0;
		g_Enginelength = 0; //0
		g_Engine1angle = 0; //0
		
		g_Fuselagetype = 0;//0
		g_FuselageUVtype = 0;
		
		
		g_0_Radiatortype = 0; //0
		g_1_Radiatortype = 0; //0
		g_2_Radiatortype = 0;
		g_3_Radiatortype = 0;
		g_4_Radiatortype = 0;
		g_5_Radiatortype = 0;
		g_6_Radiatortype = 0;
		g_7_Radiatortype = 0;
		
		g_0_Radiatorbought = 0; //0
		g_1_Radiatorbought = 0; //0
		g_2_Radiatorbought = 0;
		g_3_Radiatorbought = 0;
		g_4_Radiatorbought = 0;
		g_5_Radiatorbought = 0;
		g_6_Radiatorbought = 0;
		g_7_Radiatorbought = 0;
		
		g_Wingtype = 0;
		g_WingUVtype = 0;
		
		g_Floattype = 0;
		g_FloatUVtype = 0;
		
		g_Proptype = "0uv0";
		
		g_Emptype = 0;
		g_EmpUVtype = 0;
		
		// These starting values apply to a new player, and g_TurnSpeed also applies to any file
		// below version 4.
		g_MaxSpeed = 100;
		g_Horsepower = 70;
		g_TurnSpeed = 1f;
		g_Fuselagelength = 5;
		g_Empennageheight = 1;

		Debug.Log ("D E F A U L T");

	}
	
}
