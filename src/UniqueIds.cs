using UnityEngine;

/// <summary>
/// The balloon colour, passed to PlayerAiming.BalloonShoot: 0 red, 1 yellow, 2 green.
/// </summary>
public class UniqueIds : MonoBehaviour
{
	public int id;
}
