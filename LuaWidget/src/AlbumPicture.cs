/*
 * Builds one album page as a square grid of AlbumPiece objects and shows only the pieces the
 * album's bitmask marks as owned. Once the album's icon loads, it is applied to every piece as a
 * texture. SetAlbumData must run before Start, because Start builds the grid from the level it
 * derives. SetZ writes depth offsets into the materials of the background and the piece container.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using AllStarProto;

public class AlbumPicture : MonoBehaviour
{
    public float _BaseZ;

    public float _PictureSize = 10f;
    public GameObject _Prefab;
    public GameObject _FrontPieceContainer;
    public GameObject _Background;

    AlbumPiece.ENUM_ALBUMPIECE_LV _PieceLv = AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4;
    sAlbum _AlbumData;
    List<AlbumPiece> _PieceList = new List<AlbumPiece>();

    void Start()
    {
        ConstructFromAlbumData();

        // SetZ is reapplied because ConstructFromAlbumData has just changed the container scale
        // that SetZ divides by.
        SetZ(_BaseZ);
    }

    public void SetAlbumData(sAlbum a)
    {
        _AlbumData = a;
        sCAlbum ca = Singleton<AlbumConfig>.Instance.GetCAlbum(a.cid);
        _PieceLv = (AlbumPiece.ENUM_ALBUMPIECE_LV)Singleton<AlbumConfig>.Instance.GetPieceCountFromBit(ca.needPieces);
    }

    public void ConstructFromAlbumData()
    {
        if (_Prefab == null)
        {
            return;
        }

        // The grid side is the floor of the square root of the level's numeric value: 9 gives a 3
        // by 3 grid, and 10 also gives 3.
        int count = (int)Mathf.Sqrt((float)_PieceLv);
        float size = _PictureSize / count;

        for (int y = 0; y < count; ++y)
        {
            for (int x = 0; x < count; ++x)
            {
                GameObject go = GameObject.Instantiate(_Prefab);
                // The container is scaled to 2 over the square root of the level value, 2/3 for 9.
                // It is set again on each pass, always to the same value.
                _FrontPieceContainer.transform.localScale = Vector3.one / Mathf.Sqrt((int)_PieceLv) * 2;
                go.transform.parent = _FrontPieceContainer.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                AlbumPiece p = go.GetComponent<AlbumPiece>();
                // The index runs down columns first: with count 3, x 1 and y 0 gives index 3.
                p.SetLvAndIndex(_PieceLv, x * count + y);
                p.gameObject.SetActive(false);
                _PieceList.Add(p);
            }
        }

        StartSetPiecesState(_AlbumData);
    }

    public void StartSetPiecesState(sAlbum a)
    {
        sCAlbum cac = Singleton<AlbumConfig>.Instance.GetCAlbum(a.cid);
        AlbumPiece.ENUM_ALBUMPIECE_LV lv = (AlbumPiece.ENUM_ALBUMPIECE_LV)cac.needPieces;
        List<int> list = Singleton<AlbumConfig>.Instance.GetPieceFromBit(a.pieces1);

        for (int i = 0; i < _PieceList.Count; ++i)
        {
            _PieceList[i].gameObject.SetActive(false);
        }

        foreach (int v in list)
        {
            // Piece numbers are 1-based: number v shows list entry v-1. Numbers outside 1 to the
            // piece count are ignored.
            if (v >= 1 && v < _PieceList.Count + 1)
            {
                _PieceList[v - 1].gameObject.SetActive(true);
            }
        }

		// The icon loads asynchronously; OnTextureLoaded then applies it to every piece, hidden
		// ones included.
		BaseLoader<CommonLoader>.Instance.StartLoad("ar/arbundlestar", cac.icon, OnTextureLoaded, null, true);
    }

    public void SetZ(float baseZ)
    {
        _BaseZ = baseZ;
        // Both offsets are divided by the container's z scale. Base 0.02 with scale 2/3 gives 0.03
        // for the background and 0.045 for the pieces, which sit 0.01 above the background before
        // division.
        SetMaterialZ(_Background, _BaseZ / _FrontPieceContainer.transform.localScale.z);
        SetMaterialZ(_FrontPieceContainer, (_BaseZ + 0.01f) / _FrontPieceContainer.transform.localScale.z);
    }

    void OnTextureLoaded(object loadedObj, object param)
    {
        Texture tex = loadedObj as Texture;

        if (tex != null)
        {
            foreach (var v in _PieceList)
            {
                v.ResetTexture(tex);
            }
        }
    }

    void SetMaterialZ(GameObject go, float z)
    {
        if (go == null)
        {
            return;
        }

        // Inactive renderers are included, so hidden pieces also receive the offset.
        Renderer[] rs = go.GetComponentsInChildren<Renderer>(true);

        foreach (var v in rs)
        {
            v.sharedMaterial.SetFloat("_OffsetZ", z);
        }
    }
}
