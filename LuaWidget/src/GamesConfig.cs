/*
 * Holds the cgames records in file order and finds a game by its id and level.
 */
using UnityEngine;
using System.Collections.Generic;

using AllStarProto;

public class GamesConfig : Singleton<GamesConfig>
{
	private List<sCGame> _GameList = new List<sCGame>();
	public GamesConfig()
	{
        _GameList.Clear();

		sCGames games = ProtoConfigHelper.GetConfig<sCGames> ( "cgames" );

		for ( int i = 0; i < games.datas.Count; i++ )
		{
			sCGame game = games.datas[i];
            _GameList.Add(game);
		}
	}

    public sCGame GetCGame(long id,int level)
    {
        // Linear scan that returns the first record matching both id and level, or null.
        for (int i = 0; i < _GameList.Count; i++)
        {
            sCGame tmp = _GameList[i];
            if (tmp.id == id&& tmp.lv==level)
                return tmp;
        }       
        return null;
    }
}
