// Stand-in for RootMotion.FinalIK: look-at and full-body biped IK components holding their solvers' targets and bones; no pose is solved.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public enum FullBodyBipedEffector { Body, LeftShoulder, RightShoulder, LeftThigh, RightThigh, LeftHand, RightHand, LeftFoot, RightFoot }

    /// <summary>A bone of the look-at chain.</summary>
    public class LookAtBone
    {
        public Transform transform;
    }

    /// <summary>Look-at solver: the head bone and the target to look at.</summary>
    public class IKSolverLookAt
    {
        public Transform target;
        public LookAtBone head = new LookAtBone();

        public void Update() { }
    }

    /// <summary>An end effector: the bone it moves and its target.</summary>
    public class IKEffector
    {
        public Transform bone;
        public Transform target;
    }

    /// <summary>Full-body biped solver: one effector per body part.</summary>
    public class IKSolverFullBodyBiped
    {
        readonly IKEffector[] effectors = new IKEffector[9];

        public IKEffector GetEffector(FullBodyBipedEffector effector)
        {
            int i = (int)effector;
            if (effectors[i] == null) effectors[i] = new IKEffector();
            return effectors[i];
        }
    }

    public class LookAtIK : MonoBehaviour
    {
        public IKSolverLookAt solver = new IKSolverLookAt();
    }

    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
    }
}
