/*
 * Keeps at most one renderer under this object visible, picked at random. Start caches all child
 * renderers, including inactive ones, and each enable or call to OnRandowShow picks again.
 */
using UnityEngine;


/*
 万圣节Ghost
 */
public class GhostModel : MonoBehaviour
{
    Renderer[] renderList;

    void Start()
    {
        renderList = gameObject.GetComponentsInChildren<Renderer>(true);
        OnRandowShow();
    }

    public void OnRandowShow()
    {
        if (null == renderList)
        {
            return;
        }

        //随机出一个下标
        int randomIndex = Random.Range(0, renderList.Length);
        for (int i = 0; i < renderList.Length; i++)
        {
            Renderer renderer = renderList[i];
            if (i == randomIndex)
            {
                renderer.enabled = true;
            }
            else
            {
                renderer.enabled = false;
            }
        }

    }

    /// <summary>
    /// On first activation OnEnable runs before Start, so this call finds renderList null and
    /// returns early. Start then makes the first pick.
    /// </summary>
    protected void OnEnable()
    {
        OnRandowShow();
    }

}
