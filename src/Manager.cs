using UnityEngine;

/// <summary>
/// One per level scene: copies the level's enemy variant (0, 1 or 2) into EnemyAddres in Awake,
/// before any Start reads it.
/// </summary>
public class Manager : MonoBehaviour {
	public static int EnemyAddres;
	public int Enemy;

	void Awake () {
		EnemyAddres = Enemy;
	}
}
