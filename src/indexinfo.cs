/*
 * An empty script component: it adds no fields or messages.
 */
using UnityEngine;

public class indexinfo : MonoBehaviour {
}
