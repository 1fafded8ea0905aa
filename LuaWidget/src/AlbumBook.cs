/*
 * Builds an album book with one AlbumPicture page per album of level _BookLv in the runtime album
 * data. The pages are stacked at one local height, each with a smaller depth offset than the one
 * before. Start builds and stacks the pages and subscribes to data updates, and every album data
 * update destroys and rebuilds them. Next and Pre move _CurrentPage and play the cover and page
 * Animator states that match it.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

public class AlbumBook : MonoBehaviour
{
    public GameObject _Cover;
    public GameObject _PagesContainer;
    public GameObject _PagePrefab;
		
    /// <summary>
    /// Turn counter: 0 is closed, 1 is cover open, and each step above 1 is one more page turned
    /// left.
    /// </summary>
    int _CurrentPage;
	public AlbumPiece.ENUM_ALBUMPIECE_LV _BookLv = AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4;

    List<AlbumPicture> _Pages = new List<AlbumPicture>();
    public float _PageZInterval = 0.02f;

    void Start()
    {
        ConstructBook();

        CalculateZ();
        // The server's albums arrive after the book starts; each change of them rebuilds its pages.
        MonoSingleton<RuntimeDataManager>.Instance.AddUpdateEvent(OnAlbumsChanged);
    }

    void OnDestroy()
    {
        MonoSingleton<RuntimeDataManager>.Instance.RemoveUpdateEvent(OnAlbumsChanged);
    }

    void OnAlbumsChanged(RuntimeDataBase data)
    {
        // Updates of other runtime data types leave the pages untouched.
        if (data as RuntimeAlbumData == null)
        {
            return;
        }
        foreach (AlbumPicture page in _Pages)
        {
            Destroy(page.gameObject);
        }
        _Pages.Clear();
        ConstructBook();
        CalculateZ();
    }

    void ConstructBook()
    {
        // With no album of this level, no pages are built.
        if(!MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeAlbumData>()._LvAlbumDic.ContainsKey(_BookLv))
        {
            return;
        }

        var dic = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeAlbumData>()._LvAlbumDic[_BookLv];

        foreach(var v in dic)
        {
            GameObject go = GameObject.Instantiate(_PagePrefab);
            go.transform.parent = _PagesContainer.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            AlbumPicture ap = go.GetComponent<AlbumPicture>();
            // This runs before the page's own Start, which comes after this method returns, so
            // ConstructFromAlbumData there sees the album.
            ap.SetAlbumData(v.Value);
            _Pages.Add(ap);
        }
    }

    void CalculateZ()
    {
        // Example with 3 pages and the default 0.02 interval: count is 4 and z is 0.04. Every page
        // sits at local y 0.04, and the depth bases are 0.02, 0 and -0.02 in list order.
        int count = _Pages.Count + 1;
        float z = (count / 2f) * _PageZInterval;
        Vector3 pos = new Vector3(0f, z, 0f);
        float basez = z;
        basez -= _PageZInterval;

        foreach(var v in _Pages)
        {
            v.transform.localPosition = pos;
            v.SetZ(basez);
            basez -= _PageZInterval;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Next()
    {
        if (_CurrentPage == 0)
        {
            OpenCover();
        }

        else if (_CurrentPage > 0 && _CurrentPage < _Pages.Count)
        {
            // With 3 pages, Next from 0 opens the cover, and from 1 and 2 it turns pages 0 and 1.
            // From 3 or higher it only raises the counter.
            PlayAnimator(_Pages[_CurrentPage - 1], "Base Layer.ToLeft");
        }

        // no more
        else { }

        _CurrentPage++;
    }

    public void Pre()
    {
        if (_CurrentPage == 1)
        {
            CloseCover();
        }

        else if (_CurrentPage <= _Pages.Count && _CurrentPage > 1)
        {
            // Mirrors Next: at counter c it turns page c-2 back right, the page Next turned when
            // it moved from c-1 to c. Counters above the page count or below 1 only fall.
            PlayAnimator(_Pages[_CurrentPage - 2], "Base Layer.ToRight");
        }

        // no more
        else { }

        _CurrentPage--;
    }

    void PlayAnimator(AlbumPicture pic, string aniName)
    {
        // Every Animator under the page is played, so all animated parts of a page turn together.
        foreach (var v in pic.gameObject.GetComponentsInChildren<Animator>())
        {
            v.Play(aniName);
        }
    }

    public void OpenCover()
    {
        GetComponent<Animator>().Play("Base Layer.ToOpen");
    }

    public void CloseCover()
    {
        GetComponent<Animator>().Play("Base Layer.ToClose");
    }
}
