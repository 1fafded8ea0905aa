/*
 * Loads a pet model from an asset bundle, parents a copy under this object, and plays its come-out
 * and go-back animations by state path. Animation requests made before loading finishes wait in
 * coroutines until the Animator is found.
 */
using UnityEngine;
using System.Collections;

public class PetCharacterBehavior : MonoBehaviour 
{
    public string _BundleName;
    public string _AssetName;

    private Animator _Animator;

    void OnDestroy()
    {
        // Stops any PlayAnimation coroutines still waiting for an Animator.
        StopAllCoroutines();
    }

    private event BaseLoader<CommonLoader>.OnLoadedDelegate _LoadedCB;
    public void SetBundleAsset(string bundle, string asset,
                      BaseLoader<CommonLoader>.OnLoadedDelegate cb)
    {
        _BundleName = bundle;
        _AssetName = asset;
        // Removing before adding means a callback passed again on a later call is not invoked
        // twice.
        _LoadedCB -= cb;
        _LoadedCB += cb;

        BaseLoader<CommonLoader>.Instance.StartLoad(
                    _BundleName,
                    _AssetName,
                    OnLoadedCharacter);
    }

    void OnLoadedCharacter(object obj, object param)
    {
        if (obj != null)
        {
            GameObject go = obj as GameObject;
            GameObject newGO = GameObject.Instantiate(go);
            MiscUtility.ChangeTransformParentZero(this.transform, newGO.transform, true);

            _Animator = newGO.GetComponentInChildren<Animator>();
        }

        // The caller's callback runs even when loading produced nothing, so it must handle a null
        // object.
        if (_LoadedCB != null)
            _LoadedCB(obj, param);
    }
	// Update is called once per frame
	void Update () {
	
	}

    public void ComeOutH()
    {
        StartCoroutine(PlayAnimation("Base Layer.Actions.HorizontalCome"));
    }

    public void ComeOutV()
    {
        StartCoroutine(PlayAnimation("Base Layer.Actions.VerticalCome"));
    }

    public void GoBackH()
    {
        StartCoroutine(PlayAnimation("Base Layer.Actions.HorizontalGo"));
    }

    public void GoBackV()
    {
        StartCoroutine(PlayAnimation("Base Layer.Actions.VerticalGo"));
    }

    IEnumerator PlayAnimation(string s)
    {
        // Polls once per frame until an Animator has been found on the loaded model; if the model
        // has none, the coroutine keeps waiting until OnDestroy stops it.
        while (_Animator == null)
            yield return 0;
        _Animator.Play(s);
    }
}
