/*
 * Empty concrete subclasses of three abstract Vuforia behaviours, which gives component types that
 * can be attached.
 */
using UnityEngine;


namespace Vuforia {

public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour {
}

public class CloudRecoBehaviour : CloudRecoAbstractBehaviour {
}

public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour {
}
}
