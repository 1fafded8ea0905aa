/*
 * Keeps a body-part object on the CharacterReaction layer and, on start, moves its optional
 * effector transform to the part's position.
 */
using RootMotion.FinalIK;
using UnityEngine;

public class CharacterReactionPart : MonoBehaviour 
{
    public string           PartName;
    public FullBodyBipedEffector EffectorType;
    public Transform        EffectorEntity;

    private int CharacterReactionLayer; 
    private readonly string CharacterReactionLayerName = "CharacterReaction"; 

    void Awake()
    {

    }

	// Use this for initialization
	void Start () 
    {
        if (EffectorEntity) 
            EffectorEntity.position = transform.position;
        // The layer index is looked up by name once here; Update then reapplies it every frame,
        // undoing any outside change to the layer.
        this.CharacterReactionLayer = LayerMask.NameToLayer(this.CharacterReactionLayerName);
	}
	
	// Update is called once per frame
	void Update () 
    {
         if (this.gameObject.layer != this.CharacterReactionLayer) 
             this.gameObject.layer = this.CharacterReactionLayer;
	}
}
