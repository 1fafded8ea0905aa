using UnityEngine;

//empty transition
public abstract class Transition<T>
{
    public int priority = 0;
    public FSMState<T> mDestState;          //L'état cible de la transition
    protected bool mFinished = false;       //Isn’t finished the transition

    /// <summary>
    /// bForce decides whether ForceFinish can complete this transition.
    /// </summary>
    public Transition( FSMState<T> DestState, bool bForce ) 
    { 
        mDestState = DestState;
        mCanForceFinish = bForce;
        mFinishEvents = new EventContainer<T>();
    }

    public virtual void Action( T entity ) { }
    /// <summary>
    /// The base transition finishes only through ForceFinish.
    /// </summary>
    public virtual bool Finished( T entity ) { return mFinished; }

    //Transition forcée
    public virtual void ForceFinish()
    {
        if ( mCanForceFinish == true )
        {
            mFinished = true;
        }
    }

    //Enregistrer l'événement lorsque vous accédez à une transition cible
    public void RegisterFinishEvent( EventContainer<T>.OnStateChangeFunc func )
    {
        mFinishEvents.Register( func );
    }

    //Annuler l'événement lorsque vous atteignez une transition cible
    public void UnregisterFinishEvent( EventContainer<T>.OnStateChangeFunc func )
    {
        mFinishEvents.Unregister( func );
    }

    //Demander le déclenchement du FinishEvent
    public void CallFinishEvent( T owner )
    {
        mFinishEvents.CallEvent( owner );
    }

    /// <summary>
    /// Called by FSMState.Enter each time the source state is entered.
    /// </summary>
    public virtual void Reset()
    {
        mFinished = false;
    }

    protected bool mCanForceFinish = true;

    private EventContainer<T>   mFinishEvents;    //transition effectuée un événement
}

//Transition liée au temps
public class TimeTransition<T> : Transition<T>
{
    protected CrudeElapsedTimer mTimer;                 //minuteur

    public TimeTransition( FSMState<T> DestState, float limit, bool bForce ) : base( DestState, bForce )
    {
        mTimer = new CrudeElapsedTimer( limit );
    }

    /// <summary>
    /// Counts Unity frame time, and only while the owning state is executing.
    /// </summary>
    public override void Action( T entity )
    {
        mTimer.Advance( Time.deltaTime );
    }

    public override bool Finished( T entity )
    {
        // Once the timer reports a time-out, the transition stays finished until Reset.
        if( mTimer.TimeOutCount >0)
        {
            mFinished = true;
        }
    

        return mFinished;
    }

    //Réinitialiser état
    public override void Reset()
    {
        mTimer.Reset();
        base.Reset();
    }
}

//Transition booléenne
public class BoolTransition<T> : Transition<T>
{
    /// <summary>
    /// Always forceable.
    /// </summary>
    public BoolTransition( FSMState<T> DestState ) : base( DestState, true ) { }

    /// <summary>
    /// Finishes on its first Action, so the switch happens on the first tick after entering.
    /// </summary>
    public override void Action( T entity )
    {
        mFinished = true;
    }

    public override bool Finished(T entity)
    {
        return mFinished;
    }

}
