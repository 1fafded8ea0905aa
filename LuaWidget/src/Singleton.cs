using System;

//Instance unique créée à la première demande
public class Singleton<T>
{
    private static T instance;

    /// <summary>
    /// Created on first access with Activator.CreateInstance&lt;T&gt;, which needs a public
    /// parameterless constructor. Later calls return that same object.
    /// </summary>
    public static T Instance
    {
        get
        {
            if ( instance == null )
            {
                instance = Activator.CreateInstance<T>();
            }
            return instance;
        }
    }
}
