/// <summary>
/// One link state of GameConnector; its name is all it carries.
/// </summary>
public class GameConnectorState : ISMState<GameConnector>
{
	public GameConnectorState(string name, GameConnector entity, ISMStateMachine<GameConnector> parentISM, int priority)
		: base(name, entity, parentISM, priority, new string[] { "Exclusive" })
	{
	}
}
