using UnityEngine;

/// <summary>
/// One for the whole run, kept across scene loads: the menu page being shown and the unlock
/// counters the menus count up.
/// </summary>
public class GameManagerNew : MonoBehaviour {
	public PageState currentState;
	public static int unLockCrocodileCount;
	public static int unLockLevelCount;
	static GameManagerNew instance;

	public static GameManagerNew Instance {
		get {
			if (!instance) {
				instance = new GameObject("GameManagerNew").AddComponent<GameManagerNew>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
}
