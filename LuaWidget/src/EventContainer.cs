/// <summary>
/// Wraps one multicast delegate that receives the owner: Register and Unregister add or remove
/// handlers, UnregisterAll drops them all, and CallEvent invokes handlers only when any exist.
/// </summary>
public class EventContainer< T >
{
    public delegate void OnStateChangeFunc( T owner );
    public event OnStateChangeFunc mEvent;
    public void Register(OnStateChangeFunc func)
    {
        mEvent += func;
    }
    public void Unregister( OnStateChangeFunc func )
    {
        mEvent -= func;
    }
    public void UnregisterAll()
    {
        mEvent = null;
    }
    public void CallEvent( T owner )
    {
        if ( mEvent != null )
        {
            mEvent( owner );
        }
    }
}
