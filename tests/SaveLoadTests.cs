/*
 * Checks that progress saved in the persistent data folder comes back through SaveLoad.Load, with
 * Fresh.Install resetting state and Write staging hand-made save files.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveLoadTests {
	/// <summary>
	/// Serializes each value in order into one file, creating or overwriting it.
	/// </summary>
	static void Write(string file, params object[] values) {
		using (FileStream stream = File.Create(Application.persistentDataPath + "/" + file)) {
			foreach (object value in values)
				new BinaryFormatter().Serialize(stream, value);
		}
	}

	[Fact]
	public void Progress_survives_a_restart_and_no_file_leaves_every_ball_locked() {
		Fresh.Install();
		SaveLoad.Load();
		Assert.Equal(50, Game.balls_opened.Length);
		Assert.DoesNotContain(true, Game.balls_opened);
		Game.max_combo = 4; Game.max_points = 12; Game.max_clean = 3; Game.total_points = 40; Game.total_clean = 7;
		Game.sound = false; Game.music = false; Game.balls_opened[13] = true; Game.balls_opened[49] = true; Game.current_ball = 13;
		SaveLoad.Save();
		// The folder is kept across the reset so Load reads the file Save just wrote.
		string folder = Application.persistentDataPath;
		Fresh.Install();
		Host.SetPersistentDataPath(folder);
		SaveLoad.Load();
		Assert.Equal(new[] { 4, 12, 3, 40, 7, 13 }, new[] { Game.max_combo, Game.max_points, Game.max_clean, Game.total_points, Game.total_clean, Game.current_ball });
		Assert.False(Game.sound || Game.music);
		Assert.True(Game.balls_opened[13] && Game.balls_opened[49]);
		Assert.False(Game.balls_opened[12]);
	}

	[Fact]
	public void The_second_file_raises_the_bests_and_a_file_of_another_type_is_refused() {
		Fresh.Install();
		Game.balls_opened = new bool[50];
		Game.max_points = 50;
		SaveLoad.Save();
		// Per the asserts, the first value raises max_combo to 20, the second sets max_e_points to
		// 30, and the saved max_points of 50 is kept.
		Write("savedGames_v2.gd", 20, 30, 0, 0, 0);
		SaveLoad.Load();
		Assert.Equal(20, Game.max_combo);
		Assert.Equal(50, Game.max_points);
		Assert.Equal(30, Game.max_e_points);

		// A list in this file must make Load throw.
		Write("savedGames_v1.gd", new System.Collections.Generic.List<int> { 1 });
		Assert.Throws<SerializationException>(() => SaveLoad.Load());
	}
}
