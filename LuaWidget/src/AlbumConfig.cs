/*
 * Loads album and piece records from the calbums and cpieces protobuf configs into dictionaries
 * keyed by id, and decodes piece bit masks. Dictionary.Add throws on a repeated id, so each config
 * needs unique ids.
 */
using UnityEngine;
using System.Collections.Generic;

using AllStarProto;

public class AlbumConfig : Singleton<AlbumConfig>
{	
    private Dictionary<long, sCAlbum> _AlbumsDic=new Dictionary<long, sCAlbum>();
    private Dictionary<long, sCPiece> _PiecesDic=new Dictionary<long, sCPiece>();

    public AlbumConfig()
    {
        sCAlbums albums = ProtoConfigHelper.GetConfig<sCAlbums>("calbums");
        sCPieces pieces = ProtoConfigHelper.GetConfig<sCPieces>("cpieces");

        for (int i = 0; i < albums.datas.Count; i++)
        {
            sCAlbum album = albums.datas[i];          
            _AlbumsDic.Add(album.id, album);
        }

        for (int i = 0; i < pieces.datas.Count; i++)
        {
            sCPiece piece = pieces.datas[i];
            _PiecesDic.Add(piece.id, piece);
        }
    }

    public sCAlbum GetCAlbum(long id)
    {
        if(_AlbumsDic.ContainsKey(id))
            return _AlbumsDic[id];
        return null;
    }

    public sCPiece GetCPiece(long id)
    {
        if (_PiecesDic.ContainsKey(id))
            return _PiecesDic[id];
        return null;
    }

    /// <summary>
    /// Returns the 1-based positions of the set bits among the low 16 bits and ignores higher bits;
    /// for example, bit = 5 (binary 101) gives [1, 3].
    /// </summary>
    public List<int> GetPieceFromBit(int bit)
    {
        List<int> posList = new List<int>();
        int first = 1;
        int last = 16;
        for (int i = first; i <= last; i++)
        {
            if ((bit & (first << (i - 1))) > 0)
                posList.Add(i);
        }

        return posList;
    }

    /// <summary>
    /// Counts the same positions, so 5 gives 2.
    /// </summary>
    public int GetPieceCountFromBit(int bit)
    {
        List<int> posList = GetPieceFromBit(bit);
        return posList.Count ;
    }
}
