/*
 * Balloon that listens for point-cloud gestures from Start until OnDestroy. When the recognized
 * template's name contains _RecognizeName, it plays an effect at its base, despawns itself and
 * informs the role. Its base then pulls a balloon from linked bases, and Update glides each
 * reparented balloon to its new base's origin.
 */
using UnityEngine;

public class MagicTouchBallon : MonoBehaviour
{
    public bool recongnized = false;
    public string _RecognizeName;
    public MagicTouchBallonBase owner;

	private void Start()
	{
		GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnPointCloudEvent(OnCustomGesture);
	}

	
	private void OnDestroy()
	{
		GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnPointCloudEvent(OnCustomGesture);
	}
	
	public void OnCustomGesture(PointCloudGesture gesture)
	{
        // The recongnized flag stops one balloon from scoring twice until MatchChildName resets
        // it.
        if (!this.recongnized && gesture.RecognizedTemplate.name.Contains(_RecognizeName))
		{
            string effectName = string.Format("effect_{0}", _RecognizeName);

            Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_prefab/magictouch", effectName, Vector3.zero, owner.transform, 1.0f, false, "Default");
            this.recongnized = true;

            MagicTouchExercise exercise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
            exercise.Despawn(this.transform);
            // The base is detached before Do runs, so Do can refill it from a linked base.
            owner.childBalloon = null;

            owner.owner.RecongnizedBallon();
            owner.Do(recongnized);
		}
	}

    public void MatchChildName(string name)
    {
        _RecognizeName = name;
        this.recongnized = false;
    }

    private void Update()
    {
        // Localposition eases toward zero, so a balloon moved under a new parent glides into place
        // instead of jumping.
        this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, Vector3.zero, Time.deltaTime * 1);
    }
}
