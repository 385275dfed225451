using UnityEngine;


namespace Vuforia {
  // Vuforia.BackgroundPlaneBehaviour

public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour {
        /// <summary>
        /// These subclasses add no logic. All behaviour comes from the Vuforia abstract bases, and
        /// they exist so the components can be attached.
        /// </summary>
        public BackgroundPlaneBehaviour() {
        }
}

  // Vuforia.CloudRecoBehaviour

public class CloudRecoBehaviour : CloudRecoAbstractBehaviour {
        public CloudRecoBehaviour() {
        }
}

  // Vuforia.CylinderTargetBehaviour

public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour {
        public CylinderTargetBehaviour() {
        }
}
}
