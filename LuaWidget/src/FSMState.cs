using System;
using System.Collections.Generic;
using UnityEngine;

//etat de base
public abstract class FSMState< T >
{
    public string mParam;   //Une chaîne de paramètres fournit une condition de transition de statut
    public FSMState( FiniteStateMachine< T > sm )
    {
        mStateMachine = sm;
    }

    //Ajouter un statut de transition
    public void AddTransition( Transition< T > trans )
    {
        mTransitions.Add( trans );
    }

    //Obtenez un statut de transition
    public Transition< T > GetTransition( FSMState<T> dest )
    {
        for ( int i = 0; i < mTransitions.Count; i++ )
        {
            Transition<T> trans = mTransitions[i];
            if ( trans.mDestState == dest )
            {
                return trans;
            }
        }

        return null;
    }

    //entrée de statut
    public virtual void Enter( T entity )
    {
        //Reinitialiser les transitions en cours de statut
        for ( int i = 0; i < mTransitions.Count; i++ )
        {
            Transition<T>  trans = mTransitions[i];
            trans.Reset();
        }

        //activer l'événement d'entrée de statut
        CallStartEvent( entity );
    }

    //statut d'execution
    public virtual void Execute( T entity )
    {
        // Each tick runs Action and then Finished on each transition, in list order, until one finishes.
        for ( int i = 0; i < mTransitions.Count; i++ )
        {
            Transition< T > trans = mTransitions[ i ];

            //Effectuer l'Action de Transition en cours
            trans.Action( entity );

            //Déterminez si la transition d'état actuelle est terminée
            if ( trans.Finished( entity ) == true )
            {
                //Mettez à jour le mFinishTransition
                mFinishTransition = trans;

                //Passez maintenant à l'état cible de transition
                mStateMachine.FinishChangeState( trans.mDestState );
                break;
            }
        }
    }

    //quitter l'état
    public virtual void Exit( T entity )
    {
        if( mFinishTransition != null )
        {
            //activer l'événement de transition final (terminer)
            mFinishTransition.CallFinishEvent( entity );
        }
    }

    //Inscription aux événements d'entrée dans l'état
    public void RegisterStartEvent( EventContainer<T>.OnStateChangeFunc func )
    {
        mStartEvents.Register( func );
    }

    //Désinscription des événements d'entrée dans l'état
    public void UnregisterStartEvent( EventContainer<T>.OnStateChangeFunc func )
    {
        mStartEvents.Unregister( func );
    }

    public void CallStartEvent( T owner ) 
    {
        mStartEvents.CallEvent( owner );
    }

    protected List< Transition<T> > mTransitions = new List<Transition<T>>();

    protected Transition<T> mFinishTransition;  //La dernière transition terminée
    protected FiniteStateMachine< T > mStateMachine;    //état de la machine

    EventContainer<T>       mStartEvents  = new EventContainer<T>();
}

//Machine d'état de base
public class FiniteStateMachine<T>
{
    public FiniteStateMachine( T owner )
    {
        CurrentState = null;
        PreviousState = null;
        GlobalState = null;
        Owner = owner;
        mStateDic = new Dictionary<string, FSMState<T>>();
    }

    public void ChangeOwner( T owner )
    {
        Owner = owner;
    }

    /// <summary>
    /// The global state runs before the current state on every update.
    /// </summary>
    public virtual void Update()
    {
        //Si GlobalState n'est pas vide, exécutez-le
        if ( GlobalState != null )
        {
            GlobalState.Execute( Owner );
        }

        //Si l'état actuel n'est pas vide, exécutez-le
        if ( CurrentState != null )
        {
            CurrentState.Execute( Owner );
        }
    }

    //terminer le changement d'état
    public virtual void FinishChangeState( FSMState<T> NewState )
    {
        //seulement si le Newstate n'est pas nul
        if ( NewState == null )
        {
            return;
        }

        //sauvegarder l'état actuel
        PreviousState = CurrentState;

        //Exécutez l'action de sortie de l'état actuel
        if ( CurrentState!=null )
        {
            CurrentState.Exit( Owner );
        }

        //swich to new state
        CurrentState = NewState;

        //Exécute l'action de l'état d'entrée
        if ( CurrentState != null )
        {
            CurrentState.Enter( Owner );
        }
    }

    //state change function
    public virtual void ChangeState( string name )
    {
        FSMState<T> state = GetState(name);
        if (state != null)
        {
            Transition<T> trans = CurrentState.GetTransition(state);
            if (trans != null)
            {
                trans.ForceFinish();
            }
        }	
   }

    //back to previous state
    public virtual void RevertToPreviousState()
    {
        if ( PreviousState != null )
        {
            FinishChangeState( PreviousState );
        }
    }

    //add new state
    public virtual void AddState( string name, FSMState<T> state )
    {
        if ( !mStateDic.ContainsKey(name) )
        {
            mStateDic.Add( name, state );
        }
    }

    //visit state by name
    public virtual FSMState<T> GetState( string name )
    {
        if ( mStateDic.ContainsKey( name ) )
        {
            return mStateDic[name];
        }

        return null;
    }

    //Obtenez la clé de l'état actuel
    public virtual string GetCurrentState()
    {
        foreach ( var pair in mStateDic )
        {
            if ( pair.Value == CurrentState )
            {
                return pair.Key;
            }
        }
        return string.Empty;

    }

    //Obtenez tous les états
    public Dictionary<string, FSMState<T>>.ValueCollection GetAllState()
    {
        // A live view of the registered states, not a copy.
        return mStateDic.Values;
    }

    //Réinitialiser les données de machine d'état
    public virtual void Reset()
    {
    }

    protected T Owner;          //Propriétaire de l'instance ou de l'état de la machine
    public FSMState<T> CurrentState;   //L'état de cette machine à états
    protected FSMState<T> PreviousState; //L'état précédent de cette machine à états
    protected FSMState<T> GlobalState;   //Ce statut de machine à états global, si vous avez un global

    //la bibliothèque d'état de la machine
    private Dictionary<string, FSMState<T>>  mStateDic;
}
