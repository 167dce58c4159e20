/*
 * Declares the two shadowmap modes for light shafts: dynamic and static.
 */
using UnityEngine;

public enum LightShaftsShadowmapMode {
	Dynamic,
	Static,
}
