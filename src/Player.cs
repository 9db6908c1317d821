/*
 * Holds a player's profile as plain fields filled from a CCPlayer protobuf message. init copies
 * the scalar fields, derives the level from total experience through ItemManager, and unpacks two
 * '#'-separated strings: task ids into the achievements list and four ring counts.
 */
using UnityEngine;
using System.Collections;
using SocketCode;
using zenradex;
using System.Net.Sockets;
using System;

public class Player  {

	public string user_id;
	public  string user_name;
	public  long exp_total;
	public  int level = 1;
	public  long coin;
	public  int wins;
	public  int win_junior;
	public  int win_medium;
	public  int win_senior;
	public int total_junior;
	public  int total_medium;
	public  int total_senior;
	public  int total_game;
	public  int icon_index;
	public  int bow_index;
	public  long last_collect_time;
	public bool is_robot;
	/// <summary>
	/// Boxed int task ids; each id appears at most once because init skips duplicates.
	/// </summary>
	public System.Collections.ArrayList achievements = new System.Collections.ArrayList();
	public long total_award;
	public int win_streak;
	public int max_win_streak;

	public int ring8_count;
	public int ring9_count;
	public int ring10_count;
	public int ring11_count;

	public Player()
	{

	}

	public Player(CCPlayer player)
	{
		init(player);
	}

	/// <summary>
	/// Calling init again adds new task ids to the existing list instead of replacing it; ids
	/// already present are skipped.
	/// </summary>
	public void init(CCPlayer player)
	{
		user_id = player.UserId;
		user_name = player.UserName;
		exp_total = player.ExpTotal;
		coin = player.Coin;
		wins = player.Wins;
		total_game = (player.TotalGame);
		icon_index = (player.IconIndex);
		bow_index = (player.BowIndex);
		is_robot = player.IsRobot;
		last_collect_time = player.LastCollectTime;
		level = ItemManager.GetLevelFromExp (exp_total);

		total_award = player.TotalAward;
		win_streak = player.WinsStreak;
		max_win_streak = player.MaxWinsStreak;
		if (player.HasTasks)
		{
			string tasks = player.Tasks;

			// For example, "3#5#3" adds 3 and 5 once each; an entry that int.Parse can't read
			// throws and stops the rest of init.
			string[] taskIds = tasks.Split('#');
			int taskId;
			for (int i=0;i<taskIds.Length;i++)
			{
				if (Utils.isNull(taskIds[i]))
				{
					continue;
				}
				taskId = int.Parse(taskIds[i]);
				//duplicate check
				bool duplicate = false;
				for (int j=0;j<achievements.Count;j++)
				{
					if (taskId == (int)achievements[j])
					{
						duplicate = true;
						break;
					}
				}
				if (!duplicate)
				{
					achievements.Add(taskId);
				}
			}
		}

		if (player.HasRingCount)
		{
			string ringCount = player.RingCount;
			// Each count is set only when its entry exists and Utils.isNull doesn't flag it, so
			// "4#2" sets ring8_count and ring9_count and leaves the other two unchanged.
			string[] ringCounts = ringCount.Split('#');

			if (ringCounts.Length > 0 && !Utils.isNull(ringCounts[0]))
			{
				ring8_count = int.Parse(ringCounts[0]);
			}
			if (ringCounts.Length > 1 && !Utils.isNull(ringCounts[1]))
			{
				ring9_count = int.Parse(ringCounts[1]);
			}
			if (ringCounts.Length > 2 && !Utils.isNull(ringCounts[2]))
			{
				ring10_count = int.Parse(ringCounts[2]);
			}
			if (ringCounts.Length > 3 && !Utils.isNull(ringCounts[3]))
			{
				ring11_count = int.Parse(ringCounts[3]);
			}
		}
	}

	public ArrayList GetAchievements()
	{
		return achievements;
	}

	/// <summary>
	/// Linear scan that unboxes each stored id.
	/// </summary>
	public bool IsTaskCollected(int taskId)
	{
		for (int i=0;i<achievements.Count;i++)
		{
			if ((int)achievements[i] == taskId)
			{
				return true;
			}
		}
		return false;
	}
}
