using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Stage settings for every region and stage, the achievement tasks, and the shot ranges of the
/// computer opponent. Stages and tasks are read once from the text assets "levels" and "tasks".
/// </summary>
public static class LevelLoader
{
	/// <summary>
	/// Grouped by id_big and ordered by id_small inside a group.
	/// </summary>
	public static ItemTask[] taskList;

	/// <summary>
	/// Shot quality of the computer opponent on the ring scale (10 hits the centre), by difficulty
	/// (row) and shot number (column). A shot lands between the two values.
	/// </summary>
	public static float[,] VsMin = new float[,] {
		{ 3f, 3.5f, 4f, 4.5f, 5f },
		{ 4.5f, 5f, 5.5f, 6f, 6.5f },
		{ 6f, 6.5f, 7f, 7.5f, 8f },
		{ 7f, 7.5f, 8f, 8.5f, 9f },
		{ 8f, 8.5f, 9f, 9f, 9.5f }
	};
	public static float[,] VsMax = new float[,] {
		{ 7f, 7.5f, 8f, 8.5f, 9f },
		{ 8f, 8.5f, 9f, 9f, 9.5f },
		{ 9f, 9f, 9.5f, 9.5f, 10f },
		{ 9.5f, 9.5f, 10f, 10f, 10f },
		{ 10f, 10f, 10f, 10f, 10f }
	};

	private static DataLevel[,] levels;

	public static void LoadLevels()
	{
		if (levels != null) {
			return;
		}
		levels = new DataLevel[Var.MAX_LEVEL_BIG_COUNT, Var.MAX_LEVEL_SMALL_COUNT];
		foreach (string line in ReadLines("levels")) {
			string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			int big = int.Parse(fields[0]);
			int small = int.Parse(fields[1]);
			if (big < 0 || big >= Var.MAX_LEVEL_BIG_COUNT || small < 0 || small >= Var.MAX_LEVEL_SMALL_COUNT) {
				continue;
			}
			DataLevel level = new DataLevel();
			level.mapType = int.Parse(fields[2]);
			level.arrowCount = int.Parse(fields[3]);
			level.arrowCountMax = int.Parse(fields[4]);
			level.scoreTarget = int.Parse(fields[5]);
			level.scoreTargetMax = int.Parse(fields[6]);
			level.airSpeedMin = ParseFloat(fields[7]);
			level.airSpeedMax = ParseFloat(fields[8]);
			level.targetType = int.Parse(fields[9]);
			level.targetPosX = ParseFloat(fields[10]);
			level.targetPosY = ParseFloat(fields[11]);
			level.targetMoveSpeedX = ParseFloat(fields[12]);
			level.target9Count = int.Parse(fields[13]);
			level.target10Count = int.Parse(fields[14]);
			level.bullEyeCount = int.Parse(fields[15]);
			level.missCount = int.Parse(fields[16]);
			level.coinReward = int.Parse(fields[17]);
			levels[big, small] = level;
		}

		List<ItemTask> tasks = new List<ItemTask>();
		foreach (string line in ReadLines("tasks")) {
			string[] fields = line.Split('|');
			ItemTask task = new ItemTask();
			task.id = int.Parse(fields[0].Trim());
			task.id_big = int.Parse(fields[1].Trim());
			task.id_small = int.Parse(fields[2].Trim());
			task.icon_index = int.Parse(fields[3].Trim());
			task.count = int.Parse(fields[4].Trim());
			task.reward = int.Parse(fields[5].Trim());
			task.name = fields[6].Trim();
			task.desp = fields[7].Trim();
			tasks.Add(task);
		}
		tasks.Sort((a, b) => a.id_big != b.id_big ? a.id_big.CompareTo(b.id_big) : a.id_small.CompareTo(b.id_small));
		taskList = tasks.ToArray();
	}

	/// <summary>
	/// Returns null outside the regions and stages that exist.
	/// </summary>
	public static DataLevel getLevel(int big, int small)
	{
		LoadLevels();
		if (big < 0 || big >= Var.MAX_LEVEL_BIG_COUNT || small < 0 || small >= Var.MAX_LEVEL_SMALL_COUNT) {
			return null;
		}
		return levels[big, small];
	}

	public static ItemTask GetAchievement(int id)
	{
		LoadLevels();
		for (int i = 0; i < taskList.Length; i++) {
			if (taskList[i].id == id) {
				return taskList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// The non-blank lines of a text asset, without the lines starting with '#'.
	/// </summary>
	private static List<string> ReadLines(string name)
	{
		List<string> lines = new List<string>();
		TextAsset asset = Resources.Load(name) as TextAsset;
		if (asset == null) {
			Debug.Log("level data missing: " + name);
			return lines;
		}
		foreach (string raw in asset.text.Split('\n')) {
			string line = raw.Trim();
			if (line.Length > 0 && !line.StartsWith("#")) {
				lines.Add(line);
			}
		}
		return lines;
	}

	private static float ParseFloat(string value)
	{
		return float.Parse(value, CultureInfo.InvariantCulture);
	}
}
