/*
 * Loading screen that registers its UI root with GameStateController and shows a random tip. Each
 * frame it copies the controller's current async operation progress into ProgressNum, and falls
 * back to 0 when no operation is running.
 */
using UnityEngine;
using AllstarEntity;

public class LoadingUI : UIBase
{
    public UILabel _Tips;

    private float ProgressNum;
    private bool HasSwitch;

    void Start()
    {
        UIRoot root = GetComponentInParent<UIRoot>();
        if (root != null)
        {
            GameStateController.Instance.SetLoadingRoot(root.gameObject);
        }
        ProgressNum = 0;

        if(_Tips != null)
        {
            _Tips.text = Singleton<TipsConfig>.Instance.GetRandomContent();
        }
    }

    void Update()
    {
        AsyncOperation operation = GameStateController.Instance.asyncOperation;
        if (operation != null)
        {
            ProgressNum = operation.progress;
        }
        else
        {
            ProgressNum = 0;
        }
    }
}
