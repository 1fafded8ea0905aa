/// <summary>
/// Loads every Tips_List row on first Instance access and adds each Content with weight 1;
/// GetRandomContent returns whatever the weighted calculator picks at random.
/// </summary>
public class TipsConfig : Singleton<TipsConfig>
{
    XmlConfigReader _Reader;
    WeightCalculator<string> _Contents;

    public TipsConfig()
    {
        _Contents = new WeightCalculator<string>();
        _Reader = XmlConfigReader.FromXmlConfig( "Tips_List" );
        foreach ( string k in _Reader.GetMainKeys() )
        {
            int id = _Reader.GetValue<int>( k, "ID" );
            string content = _Reader.GetValue<string>( k, "Content" );

            _Contents.AddElement( content, 1 );
        }
    }

    public string GetRandomContent()
    {
        return _Contents.RandomGetElement();
    }
}
