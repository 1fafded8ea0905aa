/*
 * Once _Time seconds have passed, tells the GyroscopeTheaterCharacterBehavior on this object to
 * play its timed-out vanish. It does so only if the current exercise shows a GyroscopeTheater with
 * a factory. The component disables itself only after that call succeeds.
 */
using UnityEngine;

public class VanishInTime : MonoBehaviour
{
    public float _Time = 4;

    private CrudeElapsedTimer _Timer;

    void Start()
    {
        _Timer = new CrudeElapsedTimer (_Time);
    }

    void Update()
    {
        if (_Timer != null)
        {
            _Timer.Advance(Time.deltaTime);

            // Nothing here resets the timer, so the checks are repeated on later frames while any
            // condition fails.
            if (_Timer.TimeOutCount > 0)
            {
                ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
                if(ex != null){
                    GyroscopeTheater showingTheater =  ex.GetCurrentShowingTheater() as GyroscopeTheater;

                    if(showingTheater != null && showingTheater._Factory != null){
                        GyroscopeTheaterCharacterBehavior gcb = GetComponent<GyroscopeTheaterCharacterBehavior>();
                        
                        if(gcb != null){
                            gcb.VanishInTime();
                            // Disabling stops Update, so the vanish is triggered only once.
                            this.enabled = false;
                        }
                    }
                }
            }
        }
    }
}
