/*
 * List item that shows its bound data as tag text; non-string data sets the text to null.
 */
using UnityEngine;

public class ARKindItem : UIItemBase
{
    public UILabel _TagLabel;

    public override void Fill( object data , ItemClickDelegate cb = null )
    {
        base.Fill( data , cb );

        if ( _TagLabel != null )
        {
            _TagLabel.text = data as string;
        }
    }
}
