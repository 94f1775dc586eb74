// Stand-in for the action-RPG kit from the asset store (not the kit's code): only the members the
// game's scripts read. Its combat and AI are not rebuilt; StatusC reports a death as the kit did
// for this game.
using UnityEngine;

public class StatusC : MonoBehaviour {
	public float health = 100;
	public float mana = 100;
	public static bool EatRagdol;
	public static string RagdolName;
	bool dead;

	void Update () {
		if (health > 0 || dead)
			return;
		dead = true;
		if (gameObject.tag == "Player") {
			gameplay.playerdead = true;
		} else {
			gameplay.Isdead = true;
			EatRagdol = true;
			RagdolName = name;
			gameObject.SetActive (false);
		}
	}
}

public class PlayerAnimationC : MonoBehaviour {
	public static float sec;
}

public class AttackTriggerC : MonoBehaviour {
	public Transform mainModel;
}

public class AIfriendC : MonoBehaviour { }
public class HealthBarC : MonoBehaviour { }
public class AIsetC : MonoBehaviour { }

public class PatrollingAiC : MonoBehaviour {
	public bool Run;
}

// The game's own copies of the kit's AI.
public class ownAI : MonoBehaviour { }

public class ownPatrollingAi : MonoBehaviour {
	public bool Run;
}
