using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The project's logger: prints through Debug, tagged when a tag is given, and keeps the lines
/// until SaveLog appends them to Application.dataPath/log. A list is written as its items.
/// </summary>
public class ATrace : MonoBehaviour
{
    private static StringBuilder _Lines = new StringBuilder();

    public static void Log(object msg, object tag = null)
    {
        if (msg is IEnumerable items && !(msg is string))
            msg = string.Join(", ", items.Cast<object>());
        string line = tag == null ? "" + msg : "[" + tag + "] " + msg;
        _Lines.AppendLine(line);
        Debug.Log(line);
    }

    public static void LogError(object msg)
    {
        _Lines.AppendLine("[Error] " + msg);
        Debug.LogError(msg);
    }

    public static void SaveLog()
    {
        File.AppendAllText(Path.Combine(Application.dataPath, "log"), _Lines.ToString());
        _Lines.Length = 0;
    }
}
