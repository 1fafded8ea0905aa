/// <summary>
/// A countdown advanced by hand each frame; TimeOutCount is how many whole Limit periods have
/// passed since the last Reset.
/// </summary>
public class CrudeElapsedTimer
{
    public float Limit;
    public float ElapsedTime;

    public CrudeElapsedTimer(float limit)
    {
        Limit = limit;
    }

    public int TimeOutCount
    {
        get { return (int)(ElapsedTime / Limit); }
    }

    public void Advance(float deltaTime)
    {
        ElapsedTime += deltaTime;
    }

    public void Reset()
    {
        ElapsedTime = 0;
    }
}
