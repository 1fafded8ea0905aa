/*
 * Base behaviour for obstacles in the flappy exercise. Start finds the current exercise and shifts
 * the object vertically by a height chosen from its position type. Update adds the pass-by score
 * once, when the main role's x moves past the obstacle's x. A collision with the main role applies
 * damage through ToStuck and adds any immediate score. Subclasses override these hooks and call
 * back into them.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class FlappyObstacleBase : MonoBehaviour
{
    public enum ENUMPOSITIONTYPE
    {
        EPT_EVERYWHERE,
        EPT_TOP,
        EPT_BOTTOM,
        EPT_MID,
    }

    public ENUMPOSITIONTYPE _PosType;
    public int _Damage;
    public int _Score;
    public int _ImmediateScore;
    [HideInInspector]
    protected FlappyExercise _ParentExercise;
    /// <summary>
    /// Set when the pass-by score is added, so each obstacle adds it only once.
    /// </summary>
    bool _bScored = false;

    protected virtual void Awake()
    {

    }

    void CountPos()
    {
        if (_PosType == ENUMPOSITIONTYPE.EPT_EVERYWHERE)
        {
            // Translate shifts along the object's own axes, so the chosen height is added to
            // wherever the object was placed rather than set absolutely.
            float posY = Random.Range(_ParentExercise._BottomY, _ParentExercise._TopY);
            transform.Translate(new Vector3(0, posY, 0));
        }
        else if (_PosType == ENUMPOSITIONTYPE.EPT_BOTTOM)
        {
            transform.Translate(new Vector3(0, _ParentExercise._BottomY, 0));
        }
        else if(_PosType == ENUMPOSITIONTYPE.EPT_TOP)
        {
            transform.Translate(new Vector3(0, _ParentExercise._TopY, 0));
        }
        else if(_PosType == ENUMPOSITIONTYPE.EPT_MID)
        {
            // Keeps 2 units from each edge; for example, a bottom of -5 and a top of 5 give a
            // range of -3 to 3.
            float posY = Random.Range(_ParentExercise._BottomY + 2, _ParentExercise._TopY - 2);
            transform.Translate(new Vector3(0, posY, 0));
        }
    }

    protected virtual void Start()
    {
        // Must be set before CountPos, which reads the exercise's top and bottom heights.
        _ParentExercise = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
    
        CountPos();
    }

    protected virtual void Update()
    {
        if (!_bScored)
        {
            if (_ParentExercise._MainRole._Rigid.transform.position.x > transform.position.x)
            {
                _bScored = true;
                _ParentExercise._CurrentScore += _Score;
            }
        }
    }

    protected virtual void OnCollisionEnter(Collision col)
    {
        FlappyMainRole role = col.collider.gameObject.GetComponentInParent<FlappyMainRole>();
        if(role != null)
        {
            if(_Damage > 0)
            role.ToStuck(_Damage);

            if (_ImmediateScore > 0)
            {
                _ParentExercise._CurrentScore += _ImmediateScore;
            }
        }
    }

   
}
