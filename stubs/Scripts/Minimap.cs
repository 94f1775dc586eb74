// Stand-in for the minimap package from the asset store (not its code): the icon component and
// the inspector separator attribute, which draw nothing here.
using UnityEngine;

public class bl_IconItem : MonoBehaviour { }

public class Separator : System.Attribute {
	public Separator (string title) { }
}
