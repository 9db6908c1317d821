/*
 * Plain data for one level as returned by LevelLoader.getLevel: score and arrow targets and
 * maxima, air speed range, target placement and motion, hit counts, map type and coin reward.
 */
using UnityEngine;

public class DataLevel{
	public int scoreTarget;
	public int arrowCount;

	public float airSpeedMin;
	public float airSpeedMax;

	public int targetType;
	
	public float targetPosX;
	public float targetPosY;
	public float targetMoveSpeedX;

	public int target9Count;
	public int target10Count;
	public int bullEyeCount;
	public int missCount;

	public int mapType;
	
	public int coinReward;
	
	public int scoreTargetMax;
	public int arrowCountMax;
}
