/*
 * Stores the stats, audio settings, unlocked balls and chosen ball held in Game as a fixed
 * sequence of BinaryFormatter records under Application.persistentDataPath. Save writes the v1
 * file. Load reads it back in the same order and, if a v2 file exists, folds that file's two best
 * scores into Game. SaveBinder restricts reading to int and bool records.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public static class SaveLoad {
	
	/// <summary>
	/// Any other type name in the stream raises SerializationException, so a file holding other
	/// types fails to load rather than creating those objects.
	/// </summary>
	sealed class SaveBinder : SerializationBinder {
		public override System.Type BindToType(string assemblyName, string typeName) {
			if (typeName == "System.Int32")
				return typeof(int);
			if (typeName == "System.Boolean")
				return typeof(bool);
			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}
	
	public static void Save() {
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream file = File.Create (Application.persistentDataPath + "/savedGames_v1.gd");
		
		// The write order is the file format: five ints, two bools, 50 bools, then one int; Load
		// must read them in exactly this order.
		bf.Serialize (file, Game.max_combo);
		bf.Serialize (file, Game.max_points);
		bf.Serialize (file, Game.max_clean);
		bf.Serialize (file, Game.total_points);
		bf.Serialize (file, Game.total_clean);
		bf.Serialize (file, Game.music);
		bf.Serialize (file, Game.sound);
		for (int i = 0; i < 50; i++) {
			bf.Serialize (file, Game.balls_opened[i]);
		}
		bf.Serialize (file, Game.current_ball);
		
		file.Close ();
	}
	
	public static void Load() {
        // Reset first, so that with no save file every ball counts as locked.
        Game.balls_opened = new bool[50];
		for (int i = 0; i < 50; i++) {
			Game.balls_opened[i] = false;
		}
		if (File.Exists (Application.persistentDataPath + "/savedGames_v1.gd")) {
			BinaryFormatter bf = new BinaryFormatter ();
			bf.Binder = new SaveBinder ();
			FileStream file = File.Open (Application.persistentDataPath + "/savedGames_v1.gd", FileMode.Open);
			
			// Values go into locals and reach Game only after every read has succeeded.
			int max_combo = (int)bf.Deserialize (file);
			int max_points = (int)bf.Deserialize (file);
			int max_clean = (int)bf.Deserialize (file);
			int total_points = (int)bf.Deserialize (file);
			int total_clean = (int)bf.Deserialize (file);
			bool music = (bool)bf.Deserialize (file);
			bool sound = (bool)bf.Deserialize (file);
            bool[] balls_opened = new bool[50];
			for (int i = 0; i < 50; i++) {
				balls_opened[i] = (bool)bf.Deserialize (file);
			}
            int current_ball = (int)bf.Deserialize (file);
			
			Game.max_combo = max_combo;
			Game.max_points = max_points;
			Game.max_clean = max_clean;
			Game.total_points = total_points;
			Game.total_clean = total_clean;
			Game.music = music;
			Game.sound = sound;
			for (int i = 0; i < 50; i++) {
				Game.balls_opened[i] = balls_opened[i];
			}
            Game.current_ball = current_ball;
            
			file.Close ();
		}
        
        if (File.Exists (Application.persistentDataPath + "/savedGames_v2.gd")) {
			BinaryFormatter bf = new BinaryFormatter ();
			bf.Binder = new SaveBinder ();
			FileStream file = File.Open (Application.persistentDataPath + "/savedGames_v2.gd", FileMode.Open);
			
            int max_e_combo = (int)bf.Deserialize (file);
			int max_e_points = (int)bf.Deserialize (file);
			int dummy_1 = (int)bf.Deserialize (file);
			int dummy_2 = (int)bf.Deserialize (file);
			int dummy_3 = (int)bf.Deserialize (file);
			
			Game.max_e_combo = max_e_combo;
			Game.max_e_points = max_e_points;
            
            // The best combo and best points become the larger of the v1 and v2 values; for
            // example, v1 12 and v2 15 gives 15.
            if (max_e_combo > Game.max_combo)
                Game.max_combo = max_e_combo;
            if (max_e_points > Game.max_points)
                Game.max_points = max_e_points;
            
			file.Close ();
		}
	}
}
