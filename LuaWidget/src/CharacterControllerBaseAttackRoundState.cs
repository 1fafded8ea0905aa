/*
 * Sequence state that queues three inner states: move to the enemy position, attack, and move
 * back. Enter reads the EnemyPosition and EnemyTarget parameters. It then fills the DestPosition
 * parameter of both move states before the base class runs the sequence. The return point is the
 * character's position at Enter.
 */
using UnityEngine;

public class CharacterControllerBaseAttackRoundState : ISMSequenceState<CharacterBehavior>
{
	public enum EParamName
	{
		EnemyTarget,
		EnemyPosition,
		UseWeapon
	}
	public class MoveToState : ISMState<CharacterBehavior>
	{

		public enum EParamName
		{
			DestPosition
		}
		private Vector3 mDestPosition;
		public MoveToState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
			base(name, entity, parentISM, priority, "Exclusive")
		{
		}
		public override bool Enter()
		{
			// Unboxing needs the parameter to hold a Vector3; a null would throw here.
			mDestPosition = (Vector3)GetParam((int)EParamName.DestPosition);
			return base.Enter();
		}
		public override void Execute()
		{
			base.Execute();
		}
		public override void Exit()
		{
			base.Exit();
		}
		protected override bool IsOver()
		{
			return MoveTowardsTarget();
		}
		/// <summary>
		/// IsOver depends on this result, so the move state reports done only when it returns true.
		/// </summary>
		private bool MoveTowardsTarget()
		{
			return false;
		}
	}

	public class AttackState : ISMAnimatorState<CharacterBehavior>
	{
		public enum EParamName
		{
			UseWeapon = 10
		}
		public AttackState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		 base(name, entity, parentISM, priority, "Exclusive")
		{
		}
		public override bool Enter()
		{
			return base.Enter();
		}
		public override void Exit()
		{
			base.Exit();
		}
	}

	public CharacterControllerBaseAttackRoundState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
		//MoveToF,Attack,MoveToB
		MoveToF = new MoveToState("MoveToF", mEntity, mEntity.mISM, 500);
		// All three children are built on the entity's own machine with priority 500.
		Attack = new AttackState("Attack", mEntity, mEntity.mISM, 500);
		MoveToB = new MoveToState("MoveToB", mEntity, mEntity.mISM, 500);
		// Enqueue order fixes the run order that the base sequence steps through.
		this.EnqueueState(MoveToF);
		this.EnqueueState(Attack);
		this.EnqueueState(MoveToB);
	}

	private MoveToState MoveToF;
	private AttackState Attack;
	private MoveToState MoveToB;
	public override bool Enter()
	{
		Vector3 _DestPosition = (Vector3)GetParam((int)EParamName.EnemyPosition);
		GameObject _Target = (GameObject)GetParam((int)EParamName.EnemyTarget);
		MoveToF.SetParam((int)MoveToState.EParamName.DestPosition, _DestPosition);
		// The return point is taken at Enter, so MoveToB goes back to where the round started, not
		// to where MoveToF ends.
		MoveToB.SetParam((int)MoveToState.EParamName.DestPosition, mEntity.gameObject.transform.position);
		return base.Enter();
	}
	public override void Execute()
	{
		base.Execute();
	}
	public override void Exit()
	{
		base.Exit();
	}
}
