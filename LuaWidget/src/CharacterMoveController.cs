/*
 * Physics-driven mover for the character model. Start caches the Rigidbody, Animator and capsule,
 * turns off built-in gravity, and freezes physics rotation. FixedUpdate applies its own gravity
 * along the parent's down axis. Update raycasts for ground, then feeds the Forward and Turn
 * animator parameters. Callers drive motion through Move, Turn, Idle and StopTurn, which set the
 * turn and forward amounts the animator reads. A single Move call either rotates or translates,
 * never both. A parent transform is required, since both gravity and ground checks use its up
 * axis.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.Rigidbody))]
[RequireComponent(typeof(UnityEngine.Animator))]
[RequireComponent(typeof(UnityEngine.CapsuleCollider))]
public class CharacterMoveController : MonoBehaviour
{
    private Rigidbody m_Rigidbody;
    private Animator m_Animator;
    private bool m_IsGrounded;
    private float m_OrigGroundCheckDistance;
    private float m_TurnAmount;
    private float m_ForwardAmount;
    private Vector3 m_GroundNormal;
    private float m_CapsuleHeight;
    private Vector3 m_CapsuleCenter;
    private CapsuleCollider m_Capsule;
    private const float k_Half = 0.5f;

    [SerializeField] private float m_MovingSpeed = 1f;
    [SerializeField] private float m_MovingTurnSpeed = 360;
    [SerializeField] private float m_StationaryTurnSpeed = 180;
    [Range(0, 4)] [SerializeField] private float m_GravityMultiplier = 2f;
    [SerializeField] private float m_MoveSpeedMultiplier = 1f;
    [SerializeField] private float m_AnimSpeedMultiplier = 1f;


    private float m_TurnMin = 0.1f;


    void Start()
    {
        m_Animator = GetComponent<Animator>();
        m_Rigidbody = GetComponent<Rigidbody>();
        // Built-in gravity is off because processGravity pushes along the parent's down axis. That
        // axis need not be world down.
        m_Rigidbody.useGravity = false;
        m_Rigidbody.isKinematic = false;
        m_Capsule = GetComponent<CapsuleCollider>();
        m_CapsuleHeight = m_Capsule.height;
        m_CapsuleCenter = m_Capsule.center;

        // Physics may not rotate the body. All turning goes through transform.Rotate.
        m_Rigidbody.constraints = RigidbodyConstraints.FreezeRotationX
                                  | RigidbodyConstraints.FreezeRotationY
                                  | RigidbodyConstraints.FreezeRotationZ;
    }

    private void processGravity()
    {
        // The pull follows the parent's orientation, with m_GravityMultiplier (default 2) as the
        // force magnitude.
        var dir = -transform.parent.up;
        // Without a ForceMode argument this adds a plain force each physics step, so the total
        // pull does not depend on frame rate.
        m_Rigidbody.AddForce(dir * m_GravityMultiplier);
    }


    private void FixedUpdate()
    {
        processGravity();
    }

    // Update is called once per frame
    private void Update()
    {
        // The ground check sets m_GroundNormal for the GetDir calls made later.
        CheckGroundStatus();

        UpdateAnimatorParam();
    }

    public void Turn(Vector3 dir, bool isworldspace = true)
    {
        dir = GetDir(dir, isworldspace);
        // The heading angle in local space, in degrees, divided by 45. A target directly to the
        // right gives atan2(1,0) = 90°, so 2; directly behind gives 4. Lerp clamps its factor to
        // 0..1, so negative amounts turn at the stationary speed.
        m_TurnAmount = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg / 45;
        m_ForwardAmount = dir.z;
        float turnSpeed = Mathf.Lerp(m_StationaryTurnSpeed, m_MovingTurnSpeed, m_TurnAmount);
        transform.Rotate(0, m_TurnAmount * turnSpeed * Time.deltaTime, 0);
        // Headings within 0.1 × 45° = 4.5° count as aligned. Both amounts are zeroed, so the
        // animator sees no turn or forward motion.
        if (Mathf.Abs(m_TurnAmount) <= m_TurnMin)
        {
            m_ForwardAmount = 0f;
            m_TurnAmount = 0f;
        }
    }

    public bool IsTurning()
    {
        if (Mathf.Abs(m_TurnAmount) > m_TurnMin)
            return true;
        return false;
    }

    public void StopTurn()
    {
        m_TurnAmount = 0f;
        m_ForwardAmount = 0f;
    }

    private Vector3 GetDir(Vector3 targetdir, bool isworldspace)
    {
        // Longer inputs are clamped to unit length. The direction is then laid onto the current
        // ground plane and, for world-space input, converted into local space.
        if (targetdir.magnitude > 1f)
            targetdir.Normalize();
        Vector3 dir = Vector3.ProjectOnPlane(targetdir, m_GroundNormal);
        if (isworldspace)
            dir = transform.InverseTransformDirection(dir);
        return dir;
    }

    public void Move(Vector3 move, bool isworldspace = true)
    {
        Vector3 dir = GetDir(move, isworldspace);

        m_TurnAmount = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg / 45;
        m_ForwardAmount = dir.z;

        // Outside the 4.5° threshold the model only rotates and forward is zeroed. Inside it, the
        // model steps along the local direction by speed × deltaTime, scaled by lossyScale.
        if (Mathf.Abs(m_TurnAmount) > m_TurnMin)
        {
            float turnSpeed = Mathf.Lerp(m_StationaryTurnSpeed, m_MovingTurnSpeed, m_TurnAmount);
            transform.Rotate(0, m_TurnAmount * turnSpeed * Time.deltaTime, 0);
            m_ForwardAmount = 0f;
        }
        else
        {
            Vector3 StepVector = dir * m_MovingSpeed * Time.deltaTime;
            transform.Translate(Vector3.Scale(StepVector, transform.lossyScale));
        }
    }

    public void Idle()
    {
        m_ForwardAmount = 0f;
        m_TurnAmount = 0f;
    }

    public void SetRunPortion(float portion = 1.0f)
    {
        // The speed becomes 1 + portion, so the default of 1 gives 2. This also scales the Forward
        // parameter.
        m_MovingSpeed = 1.0f + portion;
    }

    void UpdateAnimatorParam()
    {
        // Forward is the forward amount times speed, forced to 0 while turning. Both parameters
        // are damped over 0.1 seconds.
        float forward = m_ForwardAmount * m_MovingSpeed;
        if (Mathf.Abs(m_TurnAmount) > m_TurnMin) forward = 0f;
        m_Animator.SetFloat("Forward", forward, 0.1f, Time.deltaTime);
        m_Animator.SetFloat("Turn", m_TurnAmount, 0.1f, Time.deltaTime);
    }

    void UpdateAnimator(Vector3 move)
    {
        if (m_IsGrounded && move.magnitude > 0)
            m_Animator.speed = m_AnimSpeedMultiplier;
        else
            m_Animator.speed = 1;
    }


    void ApplyExtraTurnRotation()
    {
        float turnSpeed = Mathf.Lerp(m_StationaryTurnSpeed, m_MovingTurnSpeed, m_ForwardAmount);
        transform.Rotate(0, m_TurnAmount * turnSpeed * Time.deltaTime, 0);
    }

    public void OnAnimatorMove()
    {
    }

    void CheckGroundStatus()
    {
        RaycastHit hitInfo;
        var up = transform.parent.up;
        // Casts down along the parent's up axis with no length limit. Only a hit closer than 0.1
        // counts as grounded, and only while grounded are the hit normal and root motion used.
        bool cr = Physics.Raycast(transform.position, -up, out hitInfo, float.MaxValue);
        if (cr == true)
        {
            var distance = Vector3.Distance(transform.position, hitInfo.point);
            if (distance < 0.1f && distance > 0)
            {
                m_IsGrounded = true;
                m_GroundNormal = hitInfo.normal;
                m_Animator.applyRootMotion = true;
            }
            else
            {
                m_IsGrounded = false;
                m_GroundNormal = up;
                m_Animator.applyRootMotion = false;
            }
        }
        else
        {
            m_IsGrounded = false;
            m_GroundNormal = up;
            m_Animator.applyRootMotion = false;
            // When nothing lies below, the body is lifted 1 unit per second along up.
            transform.position += up * Time.deltaTime;
        }
    }
}
